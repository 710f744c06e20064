// Stand-in for the host program that loads a game component: it reads lines
// "MethodName <xml text>" from standard input, calls that method of the component and prints the reply.
using System;
using System.Reflection;
using cz.upol.inf;

namespace ixrolix
{
    /// <summary>
    /// Konzolovy hostitel komponenty
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            IGameComponent komponenta = new XmlPort();
            string radek;
            while ((radek = Console.ReadLine()) != null)
            {
                if (radek.Trim() == "")
                {
                    continue;
                }
                int mezera = radek.IndexOf(' ');
                string jmeno = mezera < 0 ? radek.Trim() : radek.Substring(0, mezera);
                string xml = mezera < 0 ? "" : radek.Substring(mezera + 1);
                MethodInfo metoda = typeof(IGameComponent).GetMethod(jmeno);
                if (metoda == null)
                {
                    Console.WriteLine("ERROR unknown method: " + jmeno);
                    continue;
                }
                Console.WriteLine(metoda.Invoke(komponenta, new object[] { xml }));
            }
        }
    }
}
