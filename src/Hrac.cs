using System;
using System.Collections;

namespace ixrolix
{
    /// <summary>
    /// Trida definujici zachovani stavu hrace, jeho algoritmus a ohodnoceni tahu.
    /// </summary>
    public class Hrac
    {
        /// <summary>
        /// Pole, ktere se vraci pro ohodnoceni tahu.
        /// </summary>
        ArrayList MozneTahy = new ArrayList();
        /// <summary>
        /// Shared rules object. The search plays and takes back moves on it, so its state must be
        /// the same after a search as before.
        /// </summary>
        private Pravidla pravidla_hry;
        private int obtiznost;
        private bool jeClovek;
        private bool barvaHrace;
        /// <summary>
        /// Depth at the root of the current search. Both algorithms compare against it to tell root
        /// moves apart.
        /// </summary>
        private int pocatecniHloubka;
        private int cas;
        private int alg;
        /// <summary>
        /// Deadline after which the search stops expanding and evaluates the position statically.
        /// </summary>
        private DateTime limitCasu;
        /// <summary>
        /// Konstruktor hrace
        /// </summary>
        /// <param name="pravidla">Promena pro pravidla hry</param>
        /// <param name="obtiz">Uroven obtiznosti</param>
        /// <param name="clovek">True pokud je clovek hracem</param>
        /// <param name="barva">Barva hrace</param>
        /// <param name="al">Typ algoritmu</param>
        public Hrac(Pravidla pravidla, int obtiz,bool clovek,bool barva,int al)
        {
            pravidla_hry = pravidla;
            obtiznost = obtiz;
            jeClovek = clovek;
            barvaHrace = barva;
            cas = 2;
            alg = al;
        }
        /// <summary>
        /// Vraci zda hraje pocitac s alfabeta nebo minimax algoritmem, poradove 2 a 1
        /// </summary>
        /// <returns></returns>
        public int VratAlg()
        {
            return alg;
        }
        /// <summary>
        /// Zmena jaky typ algoritmu bude pocitac hledat, MiniMax(1) nebo AlfaBeta(2)
        /// </summary>
        /// <param name="al1">typ algoritmu</param>
        public void ZmenAlg(int al1)
        {
            alg = al1;
        }
        /// <summary>
        /// Vraci zda hraje clovek
        /// </summary>
        /// <returns></returns>
        public bool VratTypHrace()
        {
            return jeClovek;
        }
        /// <summary>
        /// Vraci barvu hrace
        /// </summary>
        /// <returns></returns>
        public bool VratBarvuHrace()
        {
            return barvaHrace;
        }
        /// <summary>
        /// Vraci stupen obtiznosti hrace
        /// </summary>
        /// <returns></returns>
        public int VratObtiznostHrace()
        {
            return obtiznost;
        }
        /// <summary>
        /// Zmena jaky typ hrace se jedna
        /// </summary>
        /// <param name="clovek">True=clovek</param>
        public void ZmenHrace(bool clovek)
        {
            jeClovek = clovek;
        }
        /// <summary>
        /// Zmena stupne obtiznosti hrace
        /// </summary>
        /// <param name="ob">Novy stupen</param>
        public void ZmenObtiznost(int ob)
        {
            obtiznost = ob;
        }
        /// <summary>
        /// Nova moznost pro pocitac jak dlouho hledet na tah, cca pro stredne 2 sekundy
        /// </summary>
        /// <param name="time">pocet sekund</param>
        public void ZmenCas(int time)
        {
            cas = time;
        }
        /// <summary>
        /// Funkce vypocita nejlepsi tah, ktery vraci jako ohodnoceny tah predchozimi fcemi
        /// </summary>
        /// <returns></returns>
        public Tahxy BestTurn()
        {
            if (obtiznost == 1)
            {
                pocatecniHloubka = 2;
            }
            else if (obtiznost == 2)
            {
                pocatecniHloubka = 3;
            }
            else if (obtiznost == 3)
            {
                pocatecniHloubka = 4;
            }
            // Uses 95 % of the time limit. With the default cas of 2 the deadline is 1.9 seconds
            // from now.
            limitCasu=DateTime.Now.AddSeconds(cas*0.95);
            // Deeper search with few pieces left. For example, difficulty 3 with 3 or fewer pieces
            // searches to depth 6, and with 4 or 5 pieces to depth 5.
            if (pravidla_hry.VratStav().VratPoleFigur().Count <= 3)
            {
                pocatecniHloubka += 2;
            }
            else if (pravidla_hry.VratStav().VratPoleFigur().Count <= 5)
            {
                pocatecniHloubka += 1;
            }
            Tahxy vratit = new Tahxy(0,0,0,0);
            // Root moves are appended during the search, so results from the previous call must be
            // removed first.
            MozneTahy.Clear();
            if (alg == 1)
            {
                MiniMax(pocatecniHloubka);
            }
            else
            {
                // The lower bound is Int32.MinValue + 1 so that negating it gives Int32.MaxValue;
                // negating Int32.MinValue itself would overflow.
                AlfaBeta(pocatecniHloubka, Int32.MinValue + 1, Int32.MaxValue);
            }
            int nejlepe = Int32.MinValue + 1;
            int kterej = 0;
            if(MozneTahy.Count>0)
            {
                // Strict comparison, so among equal scores the first move found wins. If the list
                // is empty, the returned move is Tahxy(0, 0, 0, 0).
                for (int i = 0; i < MozneTahy.Count; i++)
                {
                    if (((Tahxy)MozneTahy[i]).VratCenu() > nejlepe)
                    {
                        nejlepe = ((Tahxy)MozneTahy[i]).VratCenu();
                        kterej = i;
                    }
                }
                vratit = (Tahxy)MozneTahy[kterej];
            }
            // Called after every search, whether or not a move was found.
            pravidla_hry.VymazPole();
            return vratit;
        }
        /// <summary>
        /// Algoritmus, ktery zkousi vsechny spravne tahy
        /// </summary>
        private int MiniMax(int hloubka)
        {
            // The side on move is mated, the worst score for it. It is Int32.MinValue + 1, so the
            // negation one level up cannot overflow.
            if (pravidla_hry.KoncovaPozice() == 1)
            {
                return Int32.MinValue+1;
            }
            // The time limit is checked only on entry, so a node already in progress finishes its
            // whole move loop.
            if (hloubka <= 0 || DateTime.Now>limitCasu)
            {
                return pravidla_hry.Ohodnot(pravidla_hry.KdoJede());
            }
            ArrayList moznostitahu = pravidla_hry.UkazTahy(pravidla_hry.KdoJede());
            
            int skore;
            int Max = Int32.MinValue + 1;
            skore=Int32.MinValue + 1;
            for (int i = 0; i < moznostitahu.Count; i++)
            {
                    // Every Tahni must be paired with TahniZpet before the next move, or the
                    // shared position drifts.
                    pravidla_hry.Tahni((Tahxy)moznostitahu[i]);
                    skore = -MiniMax(hloubka - 1);
                    if (skore > Max)
                    {
                        Max = skore;
                    }
                    // At the root, the move object itself is tagged with the running Max and
                    // stored; the same Tahxy instance is changed, not a copy.
                    if (hloubka == pocatecniHloubka)
                    {
                        Tahxy tah = (Tahxy)moznostitahu[i];
                        tah.ZmenCenu(Max);
                        MozneTahy.Add(tah);
                    }
                    pravidla_hry.TahniZpet();
            }
            return Max;
        }
        /// <summary>
        /// Algoritmus, ktery zkousi vsechny spravne tahy, priorita dopredu pred examinaci do hloubky pomoci aplha-beta prekryvu
        /// </summary>
        private int AlfaBeta(int iHloubka, int Alfa, int Beta)
        {
            // The side on move is mated. One above Int32.MinValue + 1, so that the negation one
            // level up, Int32.MaxValue - 1, stays below the root's Beta and the mating move is kept.
            if (pravidla_hry.KoncovaPozice() == 1)
            {
                return Int32.MinValue + 2;
            }
            if (iHloubka <= 0 || DateTime.Now>limitCasu)
            {
                return pravidla_hry.Ohodnot(pravidla_hry.KdoJede());
            }
            ArrayList moznostitahu = pravidla_hry.UkazTahy(pravidla_hry.KdoJede());
            
            foreach (Tahxy p in moznostitahu)
            {
                    pravidla_hry.Tahni(p);
                    int val = -AlfaBeta(iHloubka - 1, -Beta, -Alfa);
                    // Taken back before any return below, so a cutoff leaves the shared position
                    // unchanged.
                    pravidla_hry.TahniZpet();
                    if (val > Alfa)
                    {
                        Alfa = val;
                        // Cutoff returns Beta immediately, so root moves after the cutoff are
                        // never added to MozneTahy.
                        if (val >= Beta)
                            return Beta;
                    }
                    // At the root, each move stores its own returned value, which may be only a
                    // bound once Alfa has been raised.
                    if (iHloubka == pocatecniHloubka)
                    {
                        p.ZmenCenu(val);
                        MozneTahy.Add(p);
                    }
            }
            return Alfa;
        }
    }
}
