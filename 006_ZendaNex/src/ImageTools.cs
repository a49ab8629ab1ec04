using System;

namespace ZendaNex
{
    /// <summary>
    /// Checks on image bytes before they are sent to the server.
    /// </summary>
    public static class ImageTools
    {
        /// <summary>
        /// True when the bytes start like a JPEG, PNG, GIF, WebP or BMP file; null or empty data is
        /// not an image.
        /// </summary>
        public static bool IsValidImage(byte[] data)
        {
            if (data == null || data.Length < 4)
                return false;

            // JPEG
            if (data[0] == 0xFF && data[1] == 0xD8 && data[2] == 0xFF)
                return true;
            // PNG
            if (data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
                return true;
            // GIF
            if (data[0] == 'G' && data[1] == 'I' && data[2] == 'F' && data[3] == '8')
                return true;
            // WebP: "RIFF" .... "WEBP"
            if (data.Length >= 12 && data[0] == 'R' && data[1] == 'I' && data[2] == 'F' && data[3] == 'F'
                && data[8] == 'W' && data[9] == 'E' && data[10] == 'B' && data[11] == 'P')
                return true;
            // BMP
            if (data[0] == 'B' && data[1] == 'M')
                return true;

            return false;
        }
    }
}
