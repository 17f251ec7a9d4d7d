using System;
using DXStudio;
using Xunit;

namespace DXStudio.Tests
{
    public class SerialNumberTests
    {
        [Fact]
        public void MalformedSerialsAreRefused()
        {
            DateTime purchase;
            int level;
            // wrong length once the separators are taken out
            Assert.False(SerialNumber.ValidateSerial("abcde-fghij-klmno", out purchase, out level));
            // right length, but the checksum byte doesn't match the rest
            Assert.False(SerialNumber.ValidateSerial("aaaaa-aaaaa-aaaaa-aaaaa-aaaaa", out purchase, out level));
        }
    }
}
