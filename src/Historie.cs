/*
 * Keeps the move record for undo and redo as two stacks of Tahxy moves, history for played moves
 * and future for undone ones. Each stack has a parallel stack of position strings: stringpozice
 * for history and antipozice for future. PridejTah pushes onto the played side and wipes the
 * undone side; OdeberTah moves the top of each played stack onto its undone stack, and VratZpetTah
 * moves it back. Poslednich50tahu checks the Vzalneco() values of the newest moves, and
 * StejneStavy looks for a repeated position string. VytvorHistorii and VytvorBudoucnost replace
 * the stacks with lists the caller supplies.
 */
using System;
using System.Collections;

namespace ixrolix
{
    /// <summary>
    /// Trida slouzici ke zpetnemu projiti minulych tahu hry.
    /// </summary>
    public class Historie
    {
        ArrayList history;
        ArrayList future;
        ArrayList stringpozice;
        ArrayList antipozice;
        public Historie()
        {
            history = new ArrayList();
            future = new ArrayList();
            stringpozice = new ArrayList();
            antipozice = new ArrayList();
        }
        /// <summary>
        /// Returns true when 51 or fewer moves are stored, or when any of the newest 50 moves has a
        /// nonzero Vzalneco(). It returns false only when all 50 are zero. For example, with Count
        /// 60 the loop visits indices 59 down to 10, which is exactly 50 moves.
        /// </summary>
        public bool Poslednich50tahu()
        {
            bool vysledek=false;
            if (history.Count > 51)
            {
                for (int i = history.Count - 1; i > history.Count-51;i--)
                {
                    if (((Tahxy)history[i]).Vzalneco()!=0)
                    {
                        vysledek = true;
                        break;
                    }
                }
                return vysledek;
            }
            return true;
        }
        /// <summary>
        /// Returns false as soon as some position string occurs at least three times. Otherwise it
        /// returns true, which includes the case of two or fewer stored positions.
        /// </summary>
        public bool StejneStavy()
        {
            bool vysledek = true;
           
            // Sorts a shallow copy, so the order of stringpozice, which OdeberTah pops from the
            // end, is left unchanged. The bubble sort puts equal strings next to each other, so
            // three equal neighbours mean three occurrences.
            ArrayList utrid = (ArrayList)stringpozice.Clone();
            string docasny;
            for (int i = 0; i < utrid.Count; i++)
            {
                for (int x = utrid.Count - 1; x > i; x--)
                {
                    if(String.Compare((string)utrid[x],(string)utrid[x-1])<0)
                    {
                        docasny=(string)utrid[x];
                        utrid[x]=utrid[x-1];
                        utrid[x-1]=docasny;
                    }
                }
            }
            if(utrid.Count>2)
            {
                for (int i = 2; i < utrid.Count;i++)
                {
                    if (String.Compare((string)utrid[i], (string)utrid[i - 2]) == 0 && String.Compare((string)utrid[i], (string)utrid[i - 1]) == 0 && String.Compare((string)utrid[i - 2], (string)utrid[i - 1]) == 0)
                    {
                        vysledek = false;
                        break;
                    }
                }
            }
            
            return vysledek;
        }
        public void PridejTah(Tahxy tah, string pozice)
        {
            history.Add(tah);
            // A new move discards everything that was undone, so redo cannot replay moves from a
            // branch the game has left.
            future.Clear();
            antipozice.Clear();
            stringpozice.Add(pozice);
        }
        public void VymazHistorii()
        {
            if (history.Count > 0)
            {
                history.Clear();
            }
            if (future.Count > 0)
            {
                future.Clear();
            }
            if(stringpozice.Count>0)
            {
                stringpozice.Clear();
            }
            if(antipozice.Count>0)
            {
                antipozice.Clear();
            }
        }
        /// <summary>
        /// Pops the position string and the move independently. With an empty history it returns
        /// the placeholder Tahxy(0,0,0,0) instead of throwing.
        /// </summary>
        public Tahxy OdeberTah()
        {
            if (stringpozice.Count != 0)
            {
                antipozice.Add(stringpozice[stringpozice.Count-1]);
                stringpozice.RemoveAt(stringpozice.Count-1);
            }
            if (history.Count != 0)
            {
                future.Add(history[history.Count - 1]);
                history.RemoveAt(history.Count - 1);
                return (Tahxy)future[future.Count - 1];
            }
            return new Tahxy(0, 0, 0, 0);
        }
        public Tahxy VratZpetTah()
        {
            if (future.Count == 0)
            {
                return new Tahxy(0, 0, 0, 0);
            }
            // Indexing antipozice requires it to be non-empty whenever future is. OdeberTah leaves
            // it that way when both played stacks were filled together.
            history.Add(future[future.Count - 1]);
            future.RemoveAt(future.Count - 1);
            stringpozice.Add(antipozice[antipozice.Count - 1]);
            antipozice.RemoveAt(antipozice.Count - 1);
            return (Tahxy)history[history.Count - 1];
        }
        public void VytvorHistorii(ArrayList history2, ArrayList pozice2)
        {
            // Clearing before reassigning also empties the old list objects, so lists obtained
            // earlier from VratHistorii or VratPozice become empty. Afterwards this object shares
            // history2 and pozice2 with the caller.
            history.Clear();
            future.Clear();
            history = history2;
            stringpozice.Clear();
            antipozice.Clear();
            stringpozice = pozice2;
        }
        public void VytvorBudoucnost(ArrayList future2, ArrayList anti)
        {
            future.Clear();
            future = future2;
            antipozice.Clear();
            antipozice = anti;
        }
        /// <summary>
        /// Returns the live list, not a copy, so changes the caller makes affect undo and redo.
        /// </summary>
        public ArrayList VratHistorii()
        {
            return history;
        }
        public ArrayList VratBudoucnost()
        {
            return future;
        }
        public ArrayList VratPozice()
        {
            return stringpozice;
        }
        public ArrayList VratAntiPozice()
        {
            return antipozice;
        }
    }
}
