/*
 * Checks that csJsonObject stamps its creation time as encrypted text that decrypts to the UTC
 * moment of construction. It also checks that LicCryptography's order decryption round-trips its
 * own output and answers a fixed marker for foreign text.
 */
using System;
using System.Globalization;
using JsonMessages;
using Xunit;

namespace RainbowDock.Tests.Libraries
{
    public class CreationTimeTests
    {
        [Fact]
        public void CsJsonObject_StampsCreationTime_ThatDecryptsToTheUtcTimeItWasMade()
        {
            DateTime before = DateTime.UtcNow.AddSeconds(-1);
            var obj = new csJsonObject("HRT_BEAT", "");
            DateTime after = DateTime.UtcNow.AddSeconds(1);

            Assert.False(string.IsNullOrEmpty(obj.CreationTime));
            string text = new RainbowDockDesktopApp.RandomClasses.LicCryptography().Decrypt(obj.CreationTime);
            DateTime stamp = DateTime.ParseExact(text, "ddMMyyyy HH:mm:ss", CultureInfo.InvariantCulture);
            // The stamp keeps whole seconds only, so the lower bound drops the fraction from
            // before: 10:15:42.7 becomes 10:15:42.0.
            Assert.InRange(stamp, before.AddTicks(-before.Ticks % TimeSpan.TicksPerSecond), after);
        }

        [Fact]
        public void DecryptOrder_AnswersInvalidKey_ForTextItDidNotEncrypt()
        {
            var crypto = new RainbowDockDesktopApp.RandomClasses.LicCryptography();
            Assert.Equal("secret", crypto.DecryptOrder(crypto.EncryptNewOrder("secret")));
            Assert.Equal("Invalid Key,False", crypto.DecryptOrder("plain password"));
        }
    }
}
