/*
 * Shared helpers for talking to the receiver. GetMessageLength and GetMessagePayload are used as a
 * pair on a receive buffer: the first gives the total frame size including the header, the second
 * cuts out the UTF-8 JSON. ParseMediaStatus turns a status reply into a RokuMediaStatus or null.
 * Encrypt converts media URLs to hex text using AES-CBC with PKCS7 padding, with the key and IV
 * parsed from hex when the type initializes.
 */
using System;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Utilities.Encoders;
using ZendaNex.Model;

namespace ZendaNex
{
    public static class RokuHelper
    {
#region Key data

        /// <summary>
        /// Both are parsed once from hex: 64 digits give a 32-byte key, and 32 digits give a
        /// 16-byte IV, which is one AES block.
        /// </summary>
        static readonly byte[] key = stringToByteArray("0000000000000000000000000000000000000000000000000000000000000000");
        static readonly byte[] initializationVector = stringToByteArray("00000000000000000000000000000000");

#endregion

#region Message construction and evaluation

        public const int MessageHeaderSize = 4;

        /// <summary>
        /// Reads four bytes at offset as a big-endian unsigned length and adds the header size. The
        /// bytes 00 00 01 02 give 258 + 4 = 262, the size of the whole frame. The buffer must hold
        /// four bytes from offset.
        /// </summary>
        public static int GetMessageLength(byte[] data, int offset)
        {
            uint b0 = (uint)data[offset++];
            uint b1 = (uint)data[offset++];
            uint b2 = (uint)data[offset++];
            uint b3 = (uint)data[offset];
            return (int)((uint)(b0 << 24 | b1 << 16 | b2 << 8 | b3) + MessageHeaderSize);
        }

        /// <summary>
        /// msgLength is the total frame size from GetMessageLength. The header is skipped and the
        /// remaining msgLength - 4 bytes are decoded as UTF-8.
        /// </summary>
        public static string GetMessagePayload(byte[] data, int offset, int msgLength)
        {
            return Encoding.UTF8.GetString(data, offset + MessageHeaderSize, msgLength - MessageHeaderSize);
        }
#endregion

#region Deserialization
        /// <summary>
        /// Parses the two characters at every even index as one hex byte, so "0a1B" gives {0x0A,
        /// 0x1B}. An odd length makes the last Substring throw.
        /// </summary>
        static byte[] stringToByteArray(string hex) {
            return Enumerable.Range(0, hex.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// Matching is case-insensitive; null, blank or unrecognised states map to Unknown.
        /// </summary>
        static CastPlayerState getPlayerState (string playerState)
        {
            if (!string.IsNullOrWhiteSpace(playerState))
            {
                playerState = playerState.ToLowerInvariant();
                if (playerState == "playing") {
                    return CastPlayerState.Playing;
                }
                if (playerState == "paused") {
                    return CastPlayerState.Paused;
                }
                if (playerState == "buffering") {
                    return CastPlayerState.Buffering;
                }
                if (playerState == "loading") {
                    return CastPlayerState.Loading;
                }
                if (playerState == "idle") {
                    return CastPlayerState.Idle;
                }
                if (playerState == "error_codec_not_supported") {
                    return CastPlayerState.ErrorCodecNotSupported;
                }
            }
            return CastPlayerState.Unknown;
        }

        /// <summary>
        /// Parses the get_status message received from the Roku.
        /// </summary>
        /// <returns>The media status info.</returns>
        /// <param name="jsonString">Json string.</param>
        public static RokuMediaStatus ParseMediaStatus (string jsonString)
        {
            try {
                JObject o = JObject.Parse (jsonString);
    
                // Only the first element of the status array is read. A reply without it is logged
                // as a warning and yields null.
                JToken statusToken = o.SelectToken ("status[0]");
                if (statusToken == null) {
                    throw new ApplicationException ("statusToken is null");
                }

                // "playerState":"idle"

                CastPlayerState playerState = getPlayerState ((string)statusToken.SelectToken ("playerState"));

                // "currentTime":0
                double position = (double)statusToken.SelectToken ("currentTime");

                // A missing currentTime makes the double cast above throw. That exception lands in
                // the general catch, is logged as an error, and null is returned; a missing
                // duration is handled the same way.
                if (position < 0) {
                    throw new ApplicationException ("invalid position " + position);
                }

                JToken mediaToken = statusToken.SelectToken ("media");
                if (mediaToken == null) {
                    throw new ApplicationException ("mediaToken is null");
                }

                // "duration":2711.3425
                double duration = (double)mediaToken.SelectToken ("duration");

                if (duration < 0) {
                    throw new ApplicationException ("invalid duration " + duration);
                }

                string id = (string)mediaToken.SelectToken("id");
                // Flags arrive as strings, and only the exact text "true" counts as true, matching
                // what PlayMedia sends.
                bool isLocal = (string)mediaToken.SelectToken("isLocal") == "true";
                bool isHome = (string)mediaToken.SelectToken("isHome") == "true";
                string codec = (string)mediaToken.SelectToken("codec");
                string codecProfile = (string)mediaToken.SelectToken("codecProfile");
                string codecLevel = (string)mediaToken.SelectToken("codecLevel");
                string channelID = (string)mediaToken.SelectToken("channelID");
                string channelName = (string)mediaToken.SelectToken("channelName");
                string browsePath = (string)mediaToken.SelectToken("browsePath");

                JToken customDataToken = mediaToken.SelectToken ("customData");
                if (customDataToken == null) {
                    throw new ApplicationException ("customDataToken is null");
                }
    
                string title = (string)customDataToken.SelectToken ("title");

                string thumb = (string)customDataToken.SelectToken ("thumb");

                string seriesTitle = (string)customDataToken.SelectToken ("seriesTitle");

                // Description is always empty here. Title, thumb and series title come from
                // media.customData; the other fields come from media.
                var mediaStatus = new RokuMediaStatus (
                    position,
                    duration,
                    playerState,
                    id, isLocal, isHome, codec, codecProfile, codecLevel,
                    title, thumb, string.Empty, seriesTitle, channelID, channelName, browsePath);

                return mediaStatus;
            } catch (ApplicationException appEx) {
                // Both handlers swallow the failure, so the caller always gets either a complete
                // status or null.
                Logger.Log ($"WARNING: RokuHelper.ParseMediaStatus: {appEx.Message}");
            } catch (Exception ex) {
                Logger.Log ($"ERROR: RokuHelper.ParseMediaStatus: {ex.Message}");
            }

            return null;
        }
#endregion

#region Encryption and Encoding

        public static string Encrypt(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) {
                return string.Empty;
            }
            try {
                var cbcBlockCipher = new CbcBlockCipher(new AesEngine());
                var parametersWithIV = new ParametersWithIV(new KeyParameter(key),
                                          initializationVector);
                var paddedBufferedBlockCipher = new PaddedBufferedBlockCipher(cbcBlockCipher,
                                             new Pkcs7Padding());
                paddedBufferedBlockCipher.Init(true, parametersWithIV);
                // The output is lowercase hex of the ciphertext. PKCS7 always adds padding, so 5
                // UTF-8 bytes become one 16-byte block (32 hex digits), and exactly 16 bytes
                // become two blocks (64 digits).
                var encrypt = Hex.ToHexString(paddedBufferedBlockCipher.DoFinal(Encoding.UTF8.GetBytes(text)));

                return encrypt;
            } catch(Exception ex) {
                Logger.Log ($"ERROR: RokuHelper.Encrypt: {ex.Message}");
            }
            // If encryption throws, the plain input is returned after logging.
            return text;
        }

        /// <summary>
        /// Returns Base64 of the UTF-8 bytes: "abc" gives "YWJj". Blank input gives an empty
        /// string, and a failure returns the input unchanged.
        /// </summary>
        public static string Encode (string text)
        {
            if (string.IsNullOrWhiteSpace(text)) {
                return string.Empty;
            }
            try {
                return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
            } catch(Exception ex) {
                Logger.Log ($"ERROR: RokuHelper.Encode: {ex.Message}");
            }
            return text;
        }
#endregion
    }
}
