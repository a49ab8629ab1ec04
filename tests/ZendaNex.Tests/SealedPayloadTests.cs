using System.Text;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
using WelsaRio;
using Xunit;

namespace ZendaNex.Tests
{
    /// <summary>
    /// Channel logins: credentials sealed by WelsaRio.AccessInfoEncryptor, sequence
    /// answers opened with Crypto.AesGcm.
    /// </summary>
    public class SealedPayloadTests : AccessInfoEncryptor
    {
        [Fact]
        public void EachSealStartsWithItsOwnOneTimeKeyOnTheCurve()
        {
            var first = Encrypt("{\"Username\":\"a\"}");
            var second = Encrypt("{\"Username\":\"a\"}");

            Assert.Equal(0x04, first[0]);
            var point = domainParameters.Curve.DecodePoint(first[..97]);
            Assert.True(point.IsValid());
            Assert.NotEqual(first[..97], second[..97]);
        }

        [Fact]
        public void TheEngineOpensWhatItSealsOnlyWithTheMatchingKeyPair()
        {
            var generator = new ECKeyPairGenerator();
            generator.Init(new ECKeyGenerationParameters(domainParameters, new SecureRandom()));
            var sender = generator.GenerateKeyPair();
            var receiver = generator.GenerateKeyPair();
            var other = generator.GenerateKeyPair();
            var plain = Encoding.UTF8.GetBytes("secret");

            var sealedBytes = CreateCipherEngine(true, sender.Private, receiver.Public).ProcessBlock(plain, 0, plain.Length);

            Assert.Equal(plain, CreateCipherEngine(false, receiver.Private, sender.Public).ProcessBlock(sealedBytes, 0, sealedBytes.Length));
            Assert.Throws<Org.BouncyCastle.Crypto.InvalidCipherTextException>(() =>
                CreateCipherEngine(false, other.Private, sender.Public).ProcessBlock(sealedBytes, 0, sealedBytes.Length));
        }

        [Fact]
        public void TheBackEndsSequenceAnswerOpensWithTheAppsAesKeyOnly()
        {
            var key = ZendaNex.Crypto.AesGcm.GenerateKey();
            var answer = Server.Sealed.SealCompressedWithKey("{\"State\":\"s1\"}", key);

            var plain = ZendaNex.Crypto.AesGcm.Decrypt(answer, key);
            using var gzip = new System.IO.Compression.GZipStream(new System.IO.MemoryStream(plain), System.IO.Compression.CompressionMode.Decompress);
            Assert.Equal("{\"State\":\"s1\"}", new System.IO.StreamReader(gzip).ReadToEnd());
            Assert.Null(ZendaNex.Crypto.AesGcm.Decrypt(answer, ZendaNex.Crypto.AesGcm.GenerateKey()));
        }
    }
}
