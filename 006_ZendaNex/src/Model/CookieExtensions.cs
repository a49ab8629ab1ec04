/*
 * Converts between System.Net cookies and CookieDTO, singly or in bulk. Each extension method just
 * forwards to the matching static Convert method, so both call styles behave the same.
 * Single-cookie conversions copy seven fields and throw on null; the bulk ones handle null input
 * without throwing.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Linq;

namespace ZendaNex.Model
{
    public static class CookieExtensions
    {
        // Converts a Cookie to CookieDTO
        public static CookieDTO ToCookieDTO(this System.Net.Cookie cookie)
        {
            return ConvertCookieToCookieDTO(cookie);
        }

        // Converts a CookieDTO to Cookie
        public static System.Net.Cookie ToCookie(this CookieDTO cookie)
        {
            return ConvertCookieDTOToCookie(cookie);
        }

        // Converts a CookieCollection to a List of CookieDTO
        public static List<CookieDTO> ToCookieDTOs(this System.Net.CookieCollection cookies)
        {
            return ConvertCookieCollectionToCookieDTOs(cookies);
        }

        // Converts a List of CookieDTO to a CookieCollection
        public static System.Net.CookieCollection ToCookieCollection(this List<CookieDTO> cookies)
        {
            return ConvertCookieDTOsToCookieCollection(cookies);
        }

        // Converts a Cookie to CookieDTO
        public static CookieDTO ConvertCookieToCookieDTO(System.Net.Cookie cookie)
        {
            if (cookie == null) throw new ArgumentNullException(nameof(cookie));

            return new CookieDTO
            {
                Name = cookie.Name,
                Value = cookie.Value,
                Domain = cookie.Domain,
                Expires = cookie.Expires,
                Path = cookie.Path,
                Secure = cookie.Secure,
                HttpOnly = cookie.HttpOnly
            };
        }

        // Converts a CookieDTO to Cookie
        public static System.Net.Cookie ConvertCookieDTOToCookie(CookieDTO cookie)
        {
            if (cookie == null) throw new ArgumentNullException(nameof(cookie));

            // The Cookie property setters validate what they receive, so a DTO with an empty Name
            // throws CookieException here.
            return new System.Net.Cookie
            {
                Name = cookie.Name,
                Value = cookie.Value,
                Domain = cookie.Domain,
                Expires = cookie.Expires,
                Path = cookie.Path,
                Secure = cookie.Secure,
                HttpOnly = cookie.HttpOnly
            };
        }

        // Converts a CookieCollection to a List of CookieDTO
        public static List<CookieDTO> ConvertCookieCollectionToCookieDTOs(System.Net.CookieCollection cookies)
        {
            // Null input yields null, whereas the reverse bulk conversion turns null into an empty
            // collection.
            if (cookies == null) return null;

            // Cast gives typed Cookie elements for LINQ; each one is copied into a new DTO.
            return cookies.Cast<System.Net.Cookie>().Select(cookie => cookie.ToCookieDTO()).ToList();
        }

        // Converts a List of CookieDTO to a CookieCollection
        public static System.Net.CookieCollection ConvertCookieDTOsToCookieCollection(List<CookieDTO> cookies)
        {
            // Created first so that null input returns an empty collection, never null.
            var cookieCollection = new System.Net.CookieCollection();

            if (cookies != null)
            {
                foreach (var cookieDTO in cookies)
                {
                    // A null entry in the list makes ToCookie throw ArgumentNullException, which
                    // aborts the whole conversion. Add replaces an existing cookie with the same
                    // name, domain and path, so duplicates collapse to the last one.
                    cookieCollection.Add(cookieDTO.ToCookie());
                }
            }

            return cookieCollection;
        }
    }
}
