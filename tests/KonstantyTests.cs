using System;
using Xunit;

namespace ixrolix.Tests
{
    public class KonstantyTests
    {
        [Fact]
        public void TextyVCestineAAnglictine()
        {
            Assert.Equal("Checkmate", new Konstanty().MAT(false));
            Konstanty konstanty = new Konstanty();
            konstanty.NahrajJazyk(true);
            Assert.Equal("Mat", konstanty.MAT(true));
            Assert.Equal("Checkmate", konstanty.MAT(false));
            Assert.Equal("Check", konstanty.Sach(false));
            Assert.Equal("Typ algoritmu", konstanty.TypAlg(true));
        }
    }
}
