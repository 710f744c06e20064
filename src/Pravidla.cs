using System;
using System.Collections;

namespace ixrolix
{
    /// <summary>
    /// Trida definujici pravidla hry: tahy kralu, strelcu a koni, sach, mat a ohodnoceni pozice.
    /// </summary>
    public class Pravidla
    {
        /// <summary>
        /// Smery krale, prvni ctyri jsou diagonaly, po kterych jede i strelec.
        /// </summary>
        private static int[] kralX = { 1, 1, -1, -1, 0, 0, 1, -1 };
        private static int[] kralY = { 1, -1, 1, -1, 1, -1, 0, 0 };
        /// <summary>
        /// Skoky kone
        /// </summary>
        private static int[] kunX = { 1, 2, 2, 1, -1, -2, -2, -1 };
        private static int[] kunY = { 2, 1, -1, -2, -2, -1, 1, 2 };
        private Konstanty konstanty;
        private Stavova stav;
        /// <summary>
        /// Barva hrace na tahu, 1 bily, 2 cerny
        /// </summary>
        private int kdojede;
        /// <summary>
        /// Zahrane tahy, ktere TahniZpet vraci od posledniho.
        /// </summary>
        private ArrayList odehrane;
        /// <summary>
        /// Konstruktor pravidel s prazdnou sachovnici, na tahu je bily
        /// </summary>
        public Pravidla()
        {
            konstanty = new Konstanty();
            stav = new Stavova();
            kdojede = 1;
            odehrane = new ArrayList();
        }
        public Stavova VratStav()
        {
            return stav;
        }
        public int KdoJede()
        {
            return kdojede;
        }
        /// <summary>
        /// Nastavi novou sachovnici a hrace na tahu
        /// </summary>
        public void ZmenStav(Stavova novy, int kdo)
        {
            stav = novy;
            kdojede = kdo;
            odehrane.Clear();
        }
        /// <summary>
        /// Vraci tahy dane barvy bez ohledu na sach
        /// </summary>
        private ArrayList MozneTahy(int barva)
        {
            ArrayList tahy = new ArrayList();
            foreach (int odkud in stav.VratPoleFigur())
            {
                Policko figura = stav.VratPolicko(odkud);
                if (figura.Barva != barva)
                {
                    continue;
                }
                // strelec jen po diagonalach
                for (int smer = 0; smer < 8 && !(figura.Typ == 2 && smer > 3); smer++)
                {
                    int x = odkud % 8;
                    int y = odkud / 8;
                    do
                    {
                        x += figura.Typ == 3 ? kunX[smer] : kralX[smer];
                        y += figura.Typ == 3 ? kunY[smer] : kralY[smer];
                        if (x < 0 || x > 7 || y < 0 || y > 7)
                        {
                            break;
                        }
                        Policko cil = stav.VratPolicko(y * 8 + x);
                        if (cil.Typ != 0 && cil.Barva == barva)
                        {
                            break;
                        }
                        tahy.Add(new Tahxy(odkud, y * 8 + x, figura.Typ, cil.Typ));
                        if (cil.Typ != 0)
                        {
                            break;
                        }
                    }
                    while (figura.Typ == 2);
                }
            }
            return tahy;
        }
        /// <summary>
        /// Vraci zda je nektery kral dane barvy napaden
        /// </summary>
        private bool Sach(int barva)
        {
            foreach (Tahxy tah in MozneTahy(3 - barva))
            {
                if (tah.Vzalneco() == 1)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Vraci vsechny pravidly povolene tahy dane barvy
        /// </summary>
        public ArrayList UkazTahy(int barva)
        {
            ArrayList tahy = new ArrayList();
            foreach (Tahxy tah in MozneTahy(barva))
            {
                Tahni(tah);
                if (!Sach(barva))
                {
                    tahy.Add(tah);
                }
                TahniZpet();
            }
            return tahy;
        }
        /// <summary>
        /// Provede tah a preda tah souperi
        /// </summary>
        public void Tahni(Tahxy tah)
        {
            stav.ZmenPole(tah.VratKam(), stav.VratPolicko(tah.VratOdkud()).Barva, tah.VratTyp());
            stav.ZmenPole(tah.VratOdkud(), 0, 0);
            kdojede = 3 - kdojede;
            odehrane.Add(tah);
        }
        /// <summary>
        /// Vrati posledni tah provedeny funkci Tahni
        /// </summary>
        public void TahniZpet()
        {
            Tahxy tah = (Tahxy)odehrane[odehrane.Count - 1];
            odehrane.RemoveAt(odehrane.Count - 1);
            TahniZpet(tah);
        }
        /// <summary>
        /// Vrati dany tah, sebrana figura se vraci v barve soupere
        /// </summary>
        public void TahniZpet(Tahxy tah)
        {
            int barva = stav.VratPolicko(tah.VratKam()).Barva;
            stav.ZmenPole(tah.VratOdkud(), barva, tah.VratTyp());
            if (tah.Vzalneco() == 0)
            {
                stav.ZmenPole(tah.VratKam(), 0, 0);
            }
            else
            {
                stav.ZmenPole(tah.VratKam(), 3 - barva, tah.Vzalneco());
            }
            kdojede = 3 - kdojede;
        }
        /// <summary>
        /// Ohodnoti material z pohledu dane barvy: vlastni minus souperuv
        /// </summary>
        public int Ohodnot(int barva)
        {
            int hodnota = 0;
            foreach (int i in stav.VratPoleFigur())
            {
                Policko figura = stav.VratPolicko(i);
                int cena = konstanty.VratHodKone();
                if (figura.Typ == 1)
                {
                    cena = konstanty.VratHodKrale();
                }
                else if (figura.Typ == 2)
                {
                    cena = konstanty.VratHodStrelce();
                }
                hodnota += figura.Barva == barva ? cena : -cena;
            }
            return hodnota;
        }
        /// <summary>
        /// Vraci 1 pri matu hrace na tahu, 2 pri patu, 3 kdyz zbyvaji jen kralove a nejvyse jedna dalsi figura, jinak 0
        /// </summary>
        public int KoncovaPozice()
        {
            if (UkazTahy(kdojede).Count == 0)
            {
                if (Sach(kdojede))
                {
                    return 1;
                }
                return 2;
            }
            int figur = 0;
            foreach (int i in stav.VratPoleFigur())
            {
                if (stav.VratPolicko(i).Typ != 1)
                {
                    figur++;
                }
            }
            if (figur <= 1)
            {
                return 3;
            }
            return 0;
        }
        /// <summary>
        /// Vymaze tahy zapamatovane pro TahniZpet
        /// </summary>
        public void VymazPole()
        {
            odehrane.Clear();
        }
    }
}
