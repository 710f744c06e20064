using System;

namespace ixrolix
{
    /// <summary>
    /// Trida popisujici jeden tah: odkud, kam, typ figury a typ sebrane figury.
    /// </summary>
    public class Tahxy
    {
        private int odkud;
        private int kam;
        private int typ;
        private int vzal;
        /// <summary>
        /// Ohodnoceni tahu, ktere mu dava hledani hrace.
        /// </summary>
        private int cena;
        /// <summary>
        /// Konstruktor tahu
        /// </summary>
        /// <param name="odkud">Pole, ze ktereho se tahne</param>
        /// <param name="kam">Pole, na ktere se tahne</param>
        /// <param name="typ">Typ tazene figury</param>
        /// <param name="vzal">Typ figury na cilovem poli, 0 pokud tam zadna neni</param>
        public Tahxy(int odkud, int kam, int typ, int vzal)
        {
            this.odkud = odkud;
            this.kam = kam;
            this.typ = typ;
            this.vzal = vzal;
        }
        public int VratOdkud()
        {
            return odkud;
        }
        public int VratKam()
        {
            return kam;
        }
        public int VratTyp()
        {
            return typ;
        }
        /// <summary>
        /// Vraci typ sebrane figury, 0 pokud tah nic nebral
        /// </summary>
        public int Vzalneco()
        {
            return vzal;
        }
        /// <summary>
        /// Ulozi ohodnoceni tahu
        /// </summary>
        public void ZmenCenu(int cena)
        {
            this.cena = cena;
        }
        public int VratCenu()
        {
            return cena;
        }
        /// <summary>
        /// Vraci zda je tah prazdny, tj. Tahxy(0,0,0,0) znamenajici zadny tah
        /// </summary>
        public bool PrazdnyTah(Tahxy tah)
        {
            return tah.odkud == 0 && tah.kam == 0;
        }
    }
}
