using System;
using System.Collections;

namespace ixrolix
{
    /// <summary>
    /// Trida drzici stav sachovnice, 64 policek.
    /// </summary>
    public class Stavova
    {
        private Policko[] pole;
        /// <summary>
        /// Konstruktor prazdne sachovnice
        /// </summary>
        public Stavova()
        {
            Konstanty konstanty = new Konstanty();
            pole = new Policko[konstanty.VratKonecPole() - konstanty.VratZacatekPole() + 1];
            for (int i = 0; i < pole.Length; i++)
            {
                pole[i] = new Policko();
            }
        }
        public Policko VratPolicko(int index)
        {
            return pole[index];
        }
        /// <summary>
        /// Zmeni obsah pole, typ 0 pole vyprazdni
        /// </summary>
        public void ZmenPole(int index, int barva, int typ)
        {
            pole[index].Barva = barva;
            pole[index].Typ = typ;
        }
        /// <summary>
        /// Vraci indexy poli, na kterych stoji figura
        /// </summary>
        public ArrayList VratPoleFigur()
        {
            ArrayList figury = new ArrayList();
            for (int i = 0; i < pole.Length; i++)
            {
                if (pole[i].Typ != 0)
                {
                    figury.Add(i);
                }
            }
            return figury;
        }
        /// <summary>
        /// Vraci pozici jako text, pro kazde pole barvu a typ
        /// </summary>
        public string VratPozici()
        {
            string pozice = "";
            for (int i = 0; i < pole.Length; i++)
            {
                pozice += pole[i].Barva.ToString() + pole[i].Typ.ToString();
            }
            return pozice;
        }
    }
}
