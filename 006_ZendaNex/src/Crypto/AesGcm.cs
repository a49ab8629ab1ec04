/*
 * Performs AES-256-GCM authenticated encryption with BouncyCastle, using a 16-byte nonce and a
 * 16-byte tag. Encrypt takes a fresh nonce from the shared SecureRandom and returns one buffer
 * laid out as nonce, ciphertext, tag. Decrypt reads the nonce back from the front of that layout
 * and returns null when the tag does not verify.
 */
using System;
using System.Globalization;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace ZendaNex.Crypto
{
  public static class AesGcm
  {
    public const int NonceBitSize = 128;
    public const int MacBitSize = 128;
    public const int KeyBitSize = 256;

    public static byte[] GenerateKey()
    {
      // 32 bytes is KeyBitSize / 8, the only key length that Encrypt and Decrypt accept.
      byte[] symmetricKey = new byte[32];
      random.NextBytes(symmetricKey);
      return symmetricKey;
    }

    /// <summary>
    /// A null plaintext becomes count 0, so the overload below throws ArgumentException instead of
    /// a NullReferenceException.
    /// </summary>
    public static byte[] Encrypt(byte[] plaintext, byte[] key) => Encrypt(plaintext, 0, plaintext != null ? plaintext.Length : 0, key);

    public static byte[] Encrypt(byte[] plaintext, int offset, int count, byte[] key)
    {
      if (key == null || key.Length != 32)
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Key must be {0} bit.", KeyBitSize), nameof(key));
      if (plaintext == null || count == 0)
        throw new ArgumentException("Plaintext is required.", nameof(plaintext));
      // A new random nonce is drawn on every call, so encrypting the same plaintext twice gives
      // different output.
      byte[] iv = new byte[NonceBitSize / 8];
      random.NextBytes(iv, 0, iv.Length);
      AeadParameters parameters1 = new AeadParameters(new KeyParameter(key), MacBitSize, iv);
      GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
      gcmBlockCipher.Init(true, parameters1);
      // For a 10-byte plaintext, GetOutputSize gives 10 + 16 tag = 26, plus the 16-byte nonce, for
      // 42 bytes in total.
      byte[] nonceAndCiphertextAndTag = new byte[iv.Length + gcmBlockCipher.GetOutputSize(count)];
      int destinationOffset = iv.Length;
      Buffer.BlockCopy(iv, 0, nonceAndCiphertextAndTag, 0, destinationOffset);
      int len = gcmBlockCipher.ProcessBytes(plaintext, offset, count, nonceAndCiphertextAndTag, destinationOffset);
      // DoFinal writes any buffered ciphertext and then the tag right after what ProcessBytes
      // wrote.
      gcmBlockCipher.DoFinal(nonceAndCiphertextAndTag, destinationOffset + len);
      return nonceAndCiphertextAndTag;
    }

    public static byte[] Decrypt(byte[] nonceAndCiphertextAndTag, byte[] key) => Decrypt(nonceAndCiphertextAndTag, 0, nonceAndCiphertextAndTag != null ? nonceAndCiphertextAndTag.Length : 0, key);

    public static byte[] Decrypt(byte[] nonceAndCiphertextAndTag, int offset, int count, byte[] key)
    {
      if (key == null || key.Length != 32)
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Key must be {0} bit.", KeyBitSize), nameof(key));
      if (nonceAndCiphertextAndTag == null || count == 0)
        throw new ArgumentException("Nonce+Ciphertext+Tag is required.", nameof(nonceAndCiphertextAndTag));
      if (count <= NonceBitSize / 8)
        throw new ArgumentOutOfRangeException(nameof(nonceAndCiphertextAndTag), "Nonce+Ciphertext+Tag is too small.");
      byte[] iv = new byte[NonceBitSize / 8];
      Buffer.BlockCopy(nonceAndCiphertextAndTag, offset, iv, 0, iv.Length);
      AeadParameters parameters1 = new AeadParameters(new KeyParameter(key), MacBitSize, iv);
      GcmBlockCipher gcmBlockCipher = new GcmBlockCipher(new AesEngine());
      gcmBlockCipher.Init(false, parameters1);
      try
      {
        // In decrypt mode the size excludes the tag, so the plaintext is count minus 32 bytes.
        byte[] plaintext = new byte[gcmBlockCipher.GetOutputSize(count - iv.Length)];
        int len = gcmBlockCipher.ProcessBytes(nonceAndCiphertextAndTag, offset + iv.Length, count - iv.Length, plaintext, 0);
        // DoFinal checks the tag, and a mismatch throws InvalidCipherTextException, which the
        // catch turns into a null result.
        gcmBlockCipher.DoFinal(plaintext, len);
        return plaintext;
      }
      catch (InvalidCipherTextException)
      {
      }
      return null;
    }

    /// <summary>
    /// One generator is shared by key and nonce creation.
    /// </summary>
    private static readonly SecureRandom random = new SecureRandom();
  }
}
