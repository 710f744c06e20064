using System;

namespace ixrolix
{
    /// <summary>
    /// Jedno pole sachovnice: typ figury (0 prazdne, 1 kral, 2 strelec, 3 kun) a jeji barva (0 zadna, 1 bily, 2 cerny).
    /// </summary>
    public class Policko
    {
        public int Typ;
        public int Barva;
    }
}
