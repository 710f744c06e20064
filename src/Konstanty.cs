/*
 * Holds fixed settings and the program's texts as fields. The settings are a save file name, two
 * language file names, an index pair of 0 and 63, and three integer values. NahrajJazyk fills all
 * 79 text fields from the first 79 lines of one language file, in a fixed line order, and records
 * in aktualnijazyk which file it read. Each text accessor takes a bool that selects the file. If
 * that bool differs from aktualnijazyk, or nothing has been loaded yet, the accessor reloads every
 * text from that file and calls itself again, so changing the argument switches all texts at once.
 */
using System.IO;

namespace ixrolix
{
    /// <summary>
    /// Trida definujici promene a obsahujici vsechny stringy, tvori jazykoovou CZ a ENG podporu
    /// </summary>
    public class Konstanty
    {
        /// <summary>
        /// Relative file name returned by VratJmeno. Like the two language names, it is resolved
        /// against the current working directory whenever it is opened.
        /// </summary>
        private string SaveFile;
        private string Jazyk1;
        private string Jazyk2;
        /// <summary>
        /// Set in the constructor to 0 and 63 and only returned by VratZacatekPole and
        /// VratKonecPole; nothing in this class checks an index against them.
        /// </summary>
        private int ZacatekPole;
        private int KonecPole;
        /// <summary>
        /// Set in the constructor to 1500, 666 and 500 and only read through VratHodKrale,
        /// VratHodStrelce and VratHodKone; this class does no arithmetic with them.
        /// </summary>
        private int HodnotaKrale;
        private int HodnotaStrelce;
        private int HodnotaKone;
        /// <summary>
        /// From here to typalg, each string field holds one line of the loaded language file and
        /// stays null until NahrajJazyk first runs.
        /// </summary>
        private string mat;
        private string konec;
        private string sach;
        private string kralvneb;
        private string pozor;
        private string malofigur;
        private string padesattahu;
        private string stejnapozice;
        private string zkusznovu;
        private string spatnepolicko;
        private string nespravnytah;
        private string spatnezadani;
        private string jinysoubor;
        private string spatnyformat;
        private string novahra;
        private string bilycerny;
        private string cernybily;
        private string pocetkralu;
        private string pocetstrelcu;
        private string pocetkonu;
        private string typhracu;
        private string hrac;
        private string poclehky;
        private string pocstredni;
        private string poctezky;
        private string pozicefigur;
        private string otevrithru;
        private string ulozithru;
        private string kralalespon;
        private string kraluprilis;
        private string nenikralupocet;
        private string nelzezap;
        private string strelcuprilis;
        private string nenistrelcupocet;
        private string konuprilis;
        private string nenikonupocet;
        private string nenivybrantyp;
        private string hra;
        private string nova;
        private string otevri;
        private string uloz;
        private string konecprog;
        private string tah;
        private string hraj;
        private string zpet;
        private string dopredu;
        private string najditah;
        private string nastaveni;
        private string zobrazeni;
        private string napoveda;
        private string ovladani;
        private string oaplikaci;
        private string Ixrolix;
        private string storno;
        private string rozmistenifigur;
        private string statistikahry;
        private string prehoditbarvy;
        private string cestina;
        private string anglictina;
        private string nastavenihry;
        private string klasicke;
        private string klasicke2;
        private string klasicke3;
        private string historicke;
        private string stredoveke;
        private string moderni;
        private string nahratkonfiguraci;
        private string vyberpozadi;
        private string zmenacernychpoli;
        private string zmenabilychpoli;
        private string stylhracichfigurek;
        private string zmenapozadi;
        private string nahraj;
        private string zmenapisma;
        private string nastavenizobrazeni;
        private string bily;
        private string cerny;
        private string pocitac;
        private string typalgoritmu;
        private string typalg;

        /// <summary>
        /// Tells which language file the text fields came from: true for Jazyk1, false for Jazyk2.
        /// It is set only after a file has been read completely; null until then, so the first text
        /// accessor call loads its file.
        /// </summary>
        private bool? aktualnijazyk;
        /// <summary>
        /// Konstruktor tridy, kterz vytvori nove promene konstant pro pouziti ve tride
        /// </summary>
        public Konstanty()
        {
            // Only the two language files are opened inside this class. SaveFile is just handed
            // out by VratJmeno.
            SaveFile = "output.sav";
            Jazyk1="language.v1";
            Jazyk2 = "language.v2";
            ZacatekPole = 0;
            KonecPole = 63;
            HodnotaKrale = 1500;
            HodnotaStrelce = 666;
            HodnotaKone = 500;
        }
        /// <summary>
        /// Vraci nazev defaultniho souboru pro ukladani a nahravani hry
        /// </summary>
        /// <returns>SaveFile</returns>
        public string VratJmeno()
        {
            return SaveFile;
        }
        /// <summary>
        /// Funkce vytvori pole stringu s jazykove podporou tridy na zaklade parameteru
        /// </summary>
        /// <param name="jaz">Jazyk1(true) or Jazyk2(false)</param>
        public void NahrajJazyk(bool jaz)
        {
            // FileMode.Open throws FileNotFoundException if the chosen file does not exist. At
            // that point no text field has changed and aktualnijazyk keeps its previous value.
            FileStream aFile;
            if (jaz == true)
            {
                aFile = new FileStream(Jazyk1, FileMode.Open);
            }
            else
            {
                aFile = new FileStream(Jazyk2, FileMode.Open);
            }
            // StreamReader detects the encoding from a byte order mark and otherwise reads the
            // file as UTF-8.
            StreamReader sr = new StreamReader(aFile);
            mat=sr.ReadLine();
            konec=sr.ReadLine();
            sach=sr.ReadLine();
            kralvneb=sr.ReadLine();
            pozor=sr.ReadLine();
            malofigur=sr.ReadLine();
            padesattahu=sr.ReadLine();
            stejnapozice=sr.ReadLine();
            zkusznovu=sr.ReadLine();
            spatnepolicko=sr.ReadLine();
            nespravnytah=sr.ReadLine();
            spatnezadani=sr.ReadLine();
            jinysoubor=sr.ReadLine();
            spatnyformat=sr.ReadLine();
            novahra=sr.ReadLine();
            bilycerny=sr.ReadLine();
            cernybily=sr.ReadLine();
            pocetkralu=sr.ReadLine();
            pocetstrelcu=sr.ReadLine();
            pocetkonu=sr.ReadLine();
            typhracu=sr.ReadLine();
            hrac=sr.ReadLine();
            poclehky=sr.ReadLine();
            pocstredni=sr.ReadLine();
            poctezky=sr.ReadLine();
            pozicefigur=sr.ReadLine();
            otevrithru=sr.ReadLine();
            ulozithru=sr.ReadLine();
            kralalespon=sr.ReadLine();
            kraluprilis=sr.ReadLine();
            nenikralupocet=sr.ReadLine();
            nelzezap=sr.ReadLine();
            strelcuprilis=sr.ReadLine();
            nenistrelcupocet=sr.ReadLine();
            konuprilis=sr.ReadLine();
            nenikonupocet=sr.ReadLine();
            nenivybrantyp=sr.ReadLine();
            hra=sr.ReadLine();
            nova=sr.ReadLine();
            otevri=sr.ReadLine();
            uloz=sr.ReadLine();
            konecprog=sr.ReadLine();
            tah=sr.ReadLine();
            hraj=sr.ReadLine();
            zpet=sr.ReadLine();
            dopredu=sr.ReadLine();
            najditah=sr.ReadLine();
            nastaveni=sr.ReadLine();
            zobrazeni=sr.ReadLine();
            napoveda=sr.ReadLine();
            ovladani=sr.ReadLine();
            oaplikaci=sr.ReadLine();
            Ixrolix=sr.ReadLine();
            storno=sr.ReadLine();
            rozmistenifigur=sr.ReadLine();
            prehoditbarvy=sr.ReadLine();
            cestina=sr.ReadLine();
            anglictina=sr.ReadLine();
            nastavenihry=sr.ReadLine();
            klasicke=sr.ReadLine();
            klasicke2=sr.ReadLine();
            klasicke3=sr.ReadLine();
            historicke=sr.ReadLine();
            stredoveke=sr.ReadLine();
            moderni=sr.ReadLine();
            nahratkonfiguraci=sr.ReadLine();
            vyberpozadi=sr.ReadLine();
            zmenacernychpoli=sr.ReadLine();
            zmenabilychpoli=sr.ReadLine();
            stylhracichfigurek=sr.ReadLine();
            zmenapozadi=sr.ReadLine();
            nahraj=sr.ReadLine();
            zmenapisma=sr.ReadLine();
            nastavenizobrazeni=sr.ReadLine();
            bily=sr.ReadLine();
            cerny=sr.ReadLine();
            pocitac=sr.ReadLine();
            typalgoritmu=sr.ReadLine();
            typalg=sr.ReadLine();

            // Closing the reader also closes aFile, so the second Close on the already closed
            // stream has no effect.
            sr.Close();
            aFile.Close();
            // Assigned only after every line is read, so accessors switch to the new language only
            // once loading has finished.
            aktualnijazyk = jaz;
        }
        public int VratZacatekPole()
        {
            return ZacatekPole;
        }
        public int VratKonecPole()
        {
            return KonecPole;
        }
        public int VratHodKrale()
        {
            return HodnotaKrale;
        }
        public int VratHodStrelce()
        {
            return HodnotaStrelce;
        }
        public int VratHodKone()
        {
            return HodnotaKone;
        }
        /// <summary>
        /// These two names are the files NahrajJazyk opens for true and for false respectively.
        /// </summary>
        public string VratJazyk1()
        {
            return Jazyk1;
        }
        public string VratJazyk2()
        {
            return Jazyk2;
        }
        public string MAT(bool mode)
        {
            // While aktualnijazyk is null, the lifted comparison is false for both true and false,
            // so the first call of any accessor loads a file.
            if (mode == aktualnijazyk)
            {
                return mat;
            }
            else
            {
                // Reloading replaces all 79 texts, not only this one. Calling accessors
                // alternately with true and false therefore rereads a file on every switch.
                NahrajJazyk(mode);
                // The recursive call returns at once, because NahrajJazyk has just set
                // aktualnijazyk to mode. If loading throws, the exception leaves the accessor
                // before any recursion.
                return MAT(mode);
            }
        }
        public string Konec(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return konec;
            }
            else
            {
                NahrajJazyk(mode);
                return Konec(mode);
            }
        }
        public string Sach(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return sach;
            }
            else
            {
                NahrajJazyk(mode);
                return Sach(mode);
            }
        }
        public string KralVNeb(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return kralvneb;
            }
            else
            {
                NahrajJazyk(mode);
                return KralVNeb(mode);
            }
        }
        public string Pozor(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return pozor;
            }
            else
            {
                NahrajJazyk(mode);
                return Pozor(mode);
            }
        }
        public string MaloFigur(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return malofigur;
            }
            else
            {
                NahrajJazyk(mode);
                return MaloFigur(mode);
            }
        }
        public string PadesatTahu(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return padesattahu;
            }
            else
            {
                NahrajJazyk(mode);
                return PadesatTahu(mode);
            }
        }
        public string StejnaPozice(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return stejnapozice;
            }
            else
            {
                NahrajJazyk(mode);
                return StejnaPozice(mode);
            }
        }
        public string ZkusZnovu(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return zkusznovu;
            }
            else
            {
                NahrajJazyk(mode);
                return ZkusZnovu(mode);
            }
        }
        public string SpatnePolicko(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return spatnepolicko;
            }
            else
            {
                NahrajJazyk(mode);
                return SpatnePolicko(mode);
            }
        }
        public string NespravnyTah(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nespravnytah;
            }
            else
            {
                NahrajJazyk(mode);
                return NespravnyTah(mode);
            }
        }
        public string SpatneZadani(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return spatnezadani;
            }
            else
            {
                NahrajJazyk(mode);
                return SpatneZadani(mode);
            }
        }
        public string JinySoubor(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return jinysoubor;
            }
            else
            {
                NahrajJazyk(mode);
                return JinySoubor(mode);
            }
        }
        public string SpatnyFormat(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return spatnyformat;
            }
            else
            {
                NahrajJazyk(mode);
                return SpatnyFormat(mode);
            }
        }
        public string NovaHra(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return novahra;
            }
            else
            {
                NahrajJazyk(mode);
                return NovaHra(mode);
            }
        }
        public string BilyCerny(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return bilycerny;
            }
            else
            {
                NahrajJazyk(mode);
                return BilyCerny(mode);
            }
        }
        public string CernyBily(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return cernybily;
            }
            else
            {
                NahrajJazyk(mode);
                return CernyBily(mode);
            }
        }
        public string PocetKralu(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return pocetkralu;
            }
            else
            {
                NahrajJazyk(mode);
                return PocetKralu(mode);
            }
        }
        public string PocetStrelcu(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return pocetstrelcu;
            }
            else
            {
                NahrajJazyk(mode);
                return PocetStrelcu(mode);
            }
        }
        public string PocetKonu(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return pocetkonu;
            }
            else
            {
                NahrajJazyk(mode);
                return PocetKonu(mode);
            }
        }
        public string TypHracu(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return typhracu;
            }
            else
            {
                NahrajJazyk(mode);
                return TypHracu(mode);
            }
        }
        public string Hrac(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return hrac;
            }
            else
            {
                NahrajJazyk(mode);
                return Hrac(mode);
            }
        }
        public string Poclehky(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return poclehky;
            }
            else
            {
                NahrajJazyk(mode);
                return Poclehky(mode);
            }
        }
        public string Pocstredni(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return pocstredni;
            }
            else
            {
                NahrajJazyk(mode);
                return Pocstredni(mode);
            }
        }
        public string Poctezky(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return poctezky;
            }
            else
            {
                NahrajJazyk(mode);
                return Poctezky(mode);
            }
        }
        public string PoziceFigur(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return pozicefigur;
            }
            else
            {
                NahrajJazyk(mode);
                return PoziceFigur(mode);
            }
        }
        public string OtevritHru(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return otevrithru;
            }
            else
            {
                NahrajJazyk(mode);
                return OtevritHru(mode);
            }
        }
        public string UlozitHru(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return ulozithru;
            }
            else
            {
                NahrajJazyk(mode);
                return UlozitHru(mode);
            }
        }
        public string KralAlespon(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return kralalespon;
            }
            else
            {
                NahrajJazyk(mode);
                return KralAlespon(mode);
            }
        }
        public string KraluPrilis(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return kraluprilis;
            }
            else
            {
                NahrajJazyk(mode);
                return KraluPrilis(mode);
            }
        }
        public string NeniKraluPocet(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nenikralupocet;
            }
            else
            {
                NahrajJazyk(mode);
                return NeniKraluPocet(mode);
            }
        }
        public string NelzeZap(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nelzezap;
            }
            else
            {
                NahrajJazyk(mode);
                return NelzeZap(mode);
            }
        }
        public string StrelcuPrilis(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return strelcuprilis;
            }
            else
            {
                NahrajJazyk(mode);
                return StrelcuPrilis(mode);
            }
        }
        public string NeniStrelcuPocet(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nenistrelcupocet;
            }
            else
            {
                NahrajJazyk(mode);
                return NeniStrelcuPocet(mode);
            }
        }
        public string KonuPrilis(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return konuprilis;
            }
            else
            {
                NahrajJazyk(mode);
                return KonuPrilis(mode);
            }
        }
        public string NeniKonuPocet(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nenikonupocet;
            }
            else
            {
                NahrajJazyk(mode);
                return NeniKonuPocet(mode);
            }
        }
        public string NenivybranTyp(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nenivybrantyp;
            }
            else
            {
                NahrajJazyk(mode);
                return NenivybranTyp(mode);
            }
        }
        public string Hra(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return hra;
            }
            else
            {
                NahrajJazyk(mode);
                return Hra(mode);
            }
        }
        public string Nova(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nova;
            }
            else
            {
                NahrajJazyk(mode);
                return Nova(mode);
            }
        }
        public string Otevri(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return otevri;
            }
            else
            {
                NahrajJazyk(mode);
                return Otevri(mode);
            }
        }
        public string Uloz(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return uloz;
            }
            else
            {
                NahrajJazyk(mode);
                return Uloz(mode);
            }
        }
        public string KonecProg(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return konecprog;
            }
            else
            {
                NahrajJazyk(mode);
                return KonecProg(mode);
            }
        }
        public string Tah(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return tah;
            }
            else
            {
                NahrajJazyk(mode);
                return Tah(mode);
            }
        }
        public string Hraj(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return hraj;
            }
            else
            {
                NahrajJazyk(mode);
                return Hraj(mode);
            }
        }
        public string Zpet(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return zpet;
            }
            else
            {
                NahrajJazyk(mode);
                return Zpet(mode);
            }
        }
        public string Dopredu(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return dopredu;
            }
            else
            {
                NahrajJazyk(mode);
                return Dopredu(mode);
            }
        }
        public string NajdiTah(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return najditah;
            }
            else
            {
                NahrajJazyk(mode);
                return NajdiTah(mode);
            }
        }
        public string Nastaveni(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nastaveni;
            }
            else
            {
                NahrajJazyk(mode);
                return Nastaveni(mode);
            }
        }
        public string Zobrazeni(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return zobrazeni;
            }
            else
            {
                NahrajJazyk(mode);
                return Zobrazeni(mode);
            }
        }
        public string Napoveda(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return napoveda;
            }
            else
            {
                NahrajJazyk(mode);
                return Napoveda(mode);
            }
        }
        public string Ovladani(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return ovladani;
            }
            else
            {
                NahrajJazyk(mode);
                return Ovladani(mode);
            }
        }
        public string OAplikaci(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return oaplikaci;
            }
            else
            {
                NahrajJazyk(mode);
                return OAplikaci(mode);
            }
        }
        /// <summary>
        /// Lowercase method name returning the field Ixrolix; the case differs from the field it
        /// reads.
        /// </summary>
        public string ixrolix(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return Ixrolix;
            }
            else
            {
                NahrajJazyk(mode);
                return ixrolix(mode);
            }
        }
        public string Storno(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return storno;
            }
            else
            {
                NahrajJazyk(mode);
                return Storno(mode);
            }
        }
        public string RozmisteniFigur(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return rozmistenifigur;
            }
            else
            {
                NahrajJazyk(mode);
                return RozmisteniFigur(mode);
            }
        }
        public string PrehoditBarvy(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return prehoditbarvy;
            }
            else
            {
                NahrajJazyk(mode);
                return PrehoditBarvy(mode);
            }
        }
        public string Cestina(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return cestina;
            }
            else
            {
                NahrajJazyk(mode);
                return Cestina(mode);
            }
        }
        public string Anglictina(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return anglictina;
            }
            else
            {
                NahrajJazyk(mode);
                return Anglictina(mode);
            }
        }
        public string NastaveniHry(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nastavenihry;
            }
            else
            {
                NahrajJazyk(mode);
                return NastaveniHry(mode);
            }
        }
        public string Klasicke(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return klasicke;
            }
            else
            {
                NahrajJazyk(mode);
                return Klasicke(mode);
            }
        }
        public string Klasicke2(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return klasicke2;
            }
            else
            {
                NahrajJazyk(mode);
                return Klasicke2(mode);
            }
        }
        public string Klasicke3(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return klasicke3;
            }
            else
            {
                NahrajJazyk(mode);
                return Klasicke3(mode);
            }
        }
        public string Historicke(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return historicke;
            }
            else
            {
                NahrajJazyk(mode);
                return Historicke(mode);
            }
        }
        public string Stredoveke(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return stredoveke;
            }
            else
            {
                NahrajJazyk(mode);
                return Stredoveke(mode);
            }
        }
        public string Moderni(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return moderni;
            }
            else
            {
                NahrajJazyk(mode);
                return Moderni(mode);
            }
        }
        public string NahratKonfiguraci(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nahratkonfiguraci;
            }
            else
            {
                NahrajJazyk(mode);
                return NahratKonfiguraci(mode);
            }
        }
        public string VyberPozadi(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return vyberpozadi;
            }
            else
            {
                NahrajJazyk(mode);
                return VyberPozadi(mode);
            }
        }
        public string ZmenaCernychPoli(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return zmenacernychpoli;
            }
            else
            {
                NahrajJazyk(mode);
                return ZmenaCernychPoli(mode);
            }
        }
        public string ZmenaBilychPoli(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return zmenabilychpoli;
            }
            else
            {
                NahrajJazyk(mode);
                return ZmenaBilychPoli(mode);
            }
        }
        public string StylHracichFigurek(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return stylhracichfigurek;
            }
            else
            {
                NahrajJazyk(mode);
                return StylHracichFigurek(mode);
            }
        }
        public string ZmenaPozadi(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return zmenapozadi;
            }
            else
            {
                NahrajJazyk(mode);
                return ZmenaPozadi(mode);
            }
        }
        public string Nahraj(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nahraj;
            }
            else
            {
                NahrajJazyk(mode);
                return Nahraj(mode);
            }
        }
        public string ZmenaPisma(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return zmenapisma;
            }
            else
            {
                NahrajJazyk(mode);
                return ZmenaPisma(mode);
            }
        }
        public string NastaveniZobrazeni(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return nastavenizobrazeni;
            }
            else
            {
                NahrajJazyk(mode);
                return NastaveniZobrazeni(mode);
            }
        }
        public string Bily(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return bily;
            }
            else
            {
                NahrajJazyk(mode);
                return Bily(mode);
            }
        }
        public string Cerny(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return cerny;
            }
            else
            {
                NahrajJazyk(mode);
                return Cerny(mode);
            }
        }
        public string Pocitac(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return pocitac;
            }
            else
            {
                NahrajJazyk(mode);
                return Pocitac(mode);
            }
        }
        public string NenivybranTypAlgoritmu(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return typalgoritmu;
            }
            else
            {
                NahrajJazyk(mode);
                return NenivybranTypAlgoritmu(mode);
            }
        }
        public string TypAlg(bool mode)
        {
            if (mode == aktualnijazyk)
            {
                return typalg;
            }
            else
            {
                NahrajJazyk(mode);
                return TypAlg(mode);
            }
        }
    }
}
