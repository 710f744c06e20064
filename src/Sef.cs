using System;
using System.Collections;

namespace ixrolix
{
    /// <summary>
    /// Trida ridici hru: sachovnice, hraci, historie a stav hry.
    /// </summary>
    public class Sef
    {
        private Pravidla pravidla;
        private Historie historie;
        private Hrac bily;
        private Hrac cerny;
        /// <summary>
        /// Pocet sekund pro hledani tahu pocitacem
        /// </summary>
        private int cas;
        /// <summary>
        /// Stav hry z pohledu hrace na tahu: GO, WIN, DRAW nebo LOSS
        /// </summary>
        private string stav;
        /// <summary>
        /// Konstruktor nove hry: kone, strelci a kral v prvni a posledni rade, na tahu bily, oba hraci pocitac
        /// </summary>
        public Sef()
        {
            pravidla = new Pravidla();
            historie = new Historie();
            cas = 2;
            stav = "GO";
            int[] typy = { 0, 3, 2, 0, 1, 2, 3, 0 };
            for (int sloupec = 0; sloupec < 8; sloupec++)
            {
                if (typy[sloupec] != 0)
                {
                    pravidla.VratStav().ZmenPole(sloupec, 1, typy[sloupec]);
                    pravidla.VratStav().ZmenPole(56 + sloupec, 2, typy[sloupec]);
                }
            }
            SetPlayers(1, 1, false, false);
        }
        /// <summary>
        /// Nastavi hrace: obtiznost 1 az 3 a zda hraje clovek
        /// </summary>
        public void SetPlayers(int levelBily, int levelCerny, bool clovekBily, bool clovekCerny)
        {
            bily = new Hrac(pravidla, levelBily, clovekBily, true, 2);
            bily.ZmenCas(cas);
            cerny = new Hrac(pravidla, levelCerny, clovekCerny, false, 2);
            cerny.ZmenCas(cas);
        }
        /// <summary>
        /// Vraci obtiznost, cas a typ (H clovek, M pocitac) obou hracu
        /// </summary>
        public bool GetPlayers(out int levelBily, out int timeoutBily, out int levelCerny, out int timeoutCerny, out string typBily, out string typCerny)
        {
            levelBily = bily.VratObtiznostHrace();
            timeoutBily = cas;
            levelCerny = cerny.VratObtiznostHrace();
            timeoutCerny = cas;
            typBily = bily.VratTypHrace() ? "H" : "M";
            typCerny = cerny.VratTypHrace() ? "H" : "M";
            return true;
        }
        /// <summary>
        /// Vraci sachovnici, stav hry a barvu hrace na tahu
        /// </summary>
        public bool GetSituation(out Stavova nstav, out string state, out string onmove)
        {
            nstav = pravidla.VratStav();
            state = stav;
            onmove = pravidla.KdoJede() == 1 ? "WHITE" : "BLACK";
            return true;
        }
        /// <summary>
        /// Nastavi sachovnici, stav a hrace na tahu a vymaze historii
        /// </summary>
        public bool SetSituation(Stavova nstav, string state, string onmove)
        {
            if (onmove != "WHITE" && onmove != "BLACK")
            {
                return false;
            }
            pravidla.ZmenStav(nstav, onmove == "WHITE" ? 1 : 2);
            historie.VymazHistorii();
            stav = state == "" ? UrciStav() : state;
            return true;
        }
        /// <summary>
        /// Prevede index pole na sloupec a radu, napr. 0 na A1
        /// </summary>
        public string preved(int pole)
        {
            return Convert.ToString((char)('A' + pole % 8)) + Convert.ToString((char)('1' + pole / 8));
        }
        /// <summary>
        /// Prevede sloupec a radu na index pole, jinak vyhodi vyjimku
        /// </summary>
        public int prevedstringy(string col, string row)
        {
            if (col.Length != 1 || row.Length != 1 || Char.ToUpper(col[0]) < 'A' || Char.ToUpper(col[0]) > 'H' || row[0] < '1' || row[0] > '8')
            {
                throw new ArgumentException("Spatne policko");
            }
            return (row[0] - '1') * 8 + Char.ToUpper(col[0]) - 'A';
        }
        public Stavova VratStav()
        {
            return pravidla.VratStav();
        }
        /// <summary>
        /// Vraci povoleny tah hrace na tahu se stejnym odkud a kam, jinak null
        /// </summary>
        private Tahxy NajdiTah(Tahxy tah)
        {
            foreach (Tahxy povoleny in pravidla.UkazTahy(pravidla.KdoJede()))
            {
                if (povoleny.VratOdkud() == tah.VratOdkud() && povoleny.VratKam() == tah.VratKam())
                {
                    return povoleny;
                }
            }
            return null;
        }
        /// <summary>
        /// Vraci zda je tah povoleny, nic nemeni
        /// </summary>
        public bool CheckTurn(Tahxy tah)
        {
            return NajdiTah(tah) != null;
        }
        /// <summary>
        /// Provede povoleny tah a zapise ho do historie
        /// </summary>
        public bool RegisterMove(Tahxy tah)
        {
            Tahxy povoleny = NajdiTah(tah);
            if (povoleny == null)
            {
                return false;
            }
            pravidla.Tahni(povoleny);
            pravidla.VymazPole();
            historie.PridejTah(povoleny, pravidla.VratStav().VratPozici() + pravidla.KdoJede());
            stav = UrciStav();
            return true;
        }
        /// <summary>
        /// Krok zpet v historii
        /// </summary>
        public bool Back()
        {
            Tahxy tah = historie.OdeberTah();
            if (tah.PrazdnyTah(tah))
            {
                return false;
            }
            pravidla.TahniZpet(tah);
            stav = UrciStav();
            return true;
        }
        /// <summary>
        /// Krok dopredu v historii
        /// </summary>
        public bool Forward()
        {
            Tahxy tah = historie.VratZpetTah();
            if (tah.PrazdnyTah(tah))
            {
                return false;
            }
            pravidla.Tahni(tah);
            pravidla.VymazPole();
            stav = UrciStav();
            return true;
        }
        public ArrayList VratHistorii()
        {
            return historie.VratHistorii();
        }
        /// <summary>
        /// Vraci tah, ktery najde hrac na tahu
        /// </summary>
        public Tahxy Pomoc()
        {
            if (pravidla.KdoJede() == 1)
            {
                return bily.BestTurn();
            }
            return cerny.BestTurn();
        }
        /// <summary>
        /// Urci stav hry po tahu: LOSS pri matu, DRAW pri patu, malo figurach, 50 tazich bez brani nebo trikrat stejne pozici, jinak GO
        /// </summary>
        private string UrciStav()
        {
            int konec = pravidla.KoncovaPozice();
            if (konec == 1)
            {
                return "LOSS";
            }
            if (konec != 0 || !historie.Poslednich50tahu() || !historie.StejneStavy())
            {
                return "DRAW";
            }
            return "GO";
        }
    }
}
