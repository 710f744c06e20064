/*
 * Implements cz.upol.inf.IGameComponent by turning XML text requests into calls on one sef_hry
 * instance and turning its answers back into XML text. Every method reads or changes that same
 * field, so the effects of one call are visible to the next. The methods that read input
 * (SetPlayers, TryMove, RegisterMove, SetHistory and SetSituation) parse it with element and
 * attribute names matched case-insensitively. They convert each Col/Row pair to a board index with
 * sef_hry.prevedstringy and answer with a bare GameRoot whose Result is SUCCESS or FAILURE. The
 * getters build a GameRoot Result="SUCCESS" document and convert indices back with sef_hry.preved.
 * Only the parsing methods catch exceptions.
 */
using System;
using System.Collections;
using System.Xml;

namespace ixrolix
{
    /// <summary>
    /// Implementuje herni komponentu pro port dat pres XML
    /// </summary>
    public class XmlPort : cz.upol.inf.IGameComponent
    {
        /// <summary>
        /// The single engine object behind every method of this instance. Players, moves, history
        /// and board state set through one call are what the later calls see.
        /// </summary>
        Sef sef_hry = new Sef();
        /// <summary>
        /// Defaultni konstruktor tridy
        /// </summary>
        public XmlPort()
        {
        }

        /// <summary>
        /// Nastavi hracske uzivatele: lidske vs. umele
        /// resp. fyzicke vs logicke.
        /// pokud nastavi korektne vraci ve vysledku <GameRoot Result="SUCCESS"/>
        /// v pripade chyby: <GameRoot Result="FAILURE"/>
        /// </summary>        
        /// <param name="input">Popis druhu hracu</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string InitGame(string input)
        {/*[GameRoot
            [Players 
                [White Timeout="nezáporné celé číslo" Level="kladné celé číslo od 1 do 9" Type="M/H"/] 
                [Black Timeout="nezáporné celé číslo" Level="kladné celé číslo od 1 do 9" Type="M/H"/]
            /] 
        /]*/
            if (SetPlayers(input) == "<GameRoot Result=\"SUCCESS\" />")
                return "<GameRoot Result=\"SUCCESS\" />";
            // Reached whenever SetPlayers answers with anything other than the exact success text.
            // InitGame therefore depends on both methods spelling that text identically, including
            // the space before />. A change to the string in one method must be copied to the
            // other, or every InitGame call will return FAILURE.
            return "<GameRoot Result=\"FAILURE\" />";
        }

        /// <summary>
        /// Nastavi hracske uzivatele: lidske vs. umele
        /// resp. fyzicke vs logicke.
        /// pokud nastavi korektne vraci ve vysledku <GameRoot Result="SUCCESS"/>
        /// v pripade chyby: <GameRoot Result="FAILURE"/>
        /// </summary>        
        /// <param name="input">Popis druhu hracu</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string SetPlayers(string input)
        {/*[GameRoot
            [Players 
                [White Timeout="? bude nezáporné celé číslo" Level="kladné celé číslo od 1 do 9" Type="M/H"/] 
                [Black Timeout="? bude nezáporné celé číslo" Level="kladné celé číslo od 1 do 9" Type="M/H"/]
            /] 
        /]*/
            bool bstav = true;
            // levelb and typb collect the White attributes, and levelc and typc the Black ones.
            // They stay 0 and empty when an attribute is missing. A repeated White or Black
            // element, or a repeated attribute, overwrites the earlier value while bstav is still
            // true.
            int levelb = 0;
            int levelc = 0;
            string typb = "";
            string typc = "";
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, LoadXml does not fetch external DTDs or entities that the input
            // text refers to.
            xmlDoc.XmlResolver = null;
            try {
                // Malformed or empty input makes LoadXml throw. The catch at the end turns that
                // into FAILURE.
                xmlDoc.LoadXml(input);
                XmlNode xmlRoot = xmlDoc.DocumentElement;          
                // If the root has another name, nothing is read, and the code below still runs
                // with the default values.
                if(xmlRoot.Name.ToUpper() == "GAMEROOT")
                {
                    foreach (XmlNode node in xmlRoot)
                    {
                        // Only children named Players are read. Any other child of GameRoot is
                        // ignored without affecting the result.
                        if (node.Name.ToUpper() == "PLAYERS")
                        {
                            foreach (XmlNode player in node)
                            {
                                if (player.Name.ToUpper() == "WHITE")
                                {
                                    foreach (XmlAttribute playeratt in player.Attributes)
                                    {
                                        // Once bstav is false, the rest of the attributes are
                                        // skipped. The first invalid value therefore decides the
                                        // outcome, even if later attributes are fine.
                                        if (bstav)
                                        {
                                            if (playeratt.Name.ToUpper() == "LEVEL")
                                            {
                                                // int.Parse throws on non-numeric text such as
                                                // "five", and the catch turns that into FAILURE. A
                                                // numeric value outside 1..9, such as Level="0" or
                                                // Level="12", clears bstav instead. A valid value
                                                // like "5" is stored as 5 for the mapping below.
                                                if ((int.Parse(playeratt.Value) < 1) || (int.Parse(playeratt.Value) > 9)) bstav = false;
                                                else levelb = int.Parse(playeratt.Value);
                                            }
                                            if (playeratt.Name.ToUpper() == "TIMEOUT")
                                            {
                                                // Timeout is only checked, never stored or passed
                                                // on: "-1" clears bstav and "0" passes. Non-numeric
                                                // text throws, as it does for Level.
                                                if (int.Parse(playeratt.Value) < 0) bstav = false;
                                            }
                                            // Type is kept exactly as given. Only an upper-cased
                                            // "H" counts as human further down, so "M", any other
                                            // text or a missing Type all mean not human.
                                            if (playeratt.Name.ToUpper() == "TYPE")
                                            { typb = playeratt.Value; }
                                        }
                                    }
                                }
                                // Same rules as the White block, but the values go to levelc and
                                // typc.
                                if (player.Name.ToUpper() == "BLACK")
                                {
                                    foreach (XmlAttribute playeratt in player.Attributes)
                                    {
                                        if (bstav)
                                        {
                                            if (playeratt.Name.ToUpper() == "LEVEL")
                                            {
                                                if ((int.Parse(playeratt.Value) < 1) || (int.Parse(playeratt.Value) > 9)) bstav = false;
                                                else levelc = int.Parse(playeratt.Value);
                                            }
                                            if (playeratt.Name.ToUpper() == "TIMEOUT")
                                            {
                                                if (int.Parse(playeratt.Value) < 0) bstav = false;
                                            }
                                            if (playeratt.Name.ToUpper() == "TYPE")
                                            { typc = playeratt.Value; }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                //kontroluji zda je vse v poradku
                if (bstav) {
                    // Engine levels for White (obtiznostb) and Black (obtiznostc). They stay 0
                    // when no Level attribute was read.
                    int obtiznostb = 0;
                    int obtiznostc = 0;
                    // Maps the host's Level range 1..9 onto the engine's three levels: 1-3 gives
                    // 1, 4-6 gives 2 and 7-9 gives 3. For example, Level 5 becomes 2. A missing
                    // Level leaves the engine level at 0.
                    if (levelb > 0 && levelb <= 3)
                    {
                        obtiznostb = 1;
                    }
                    else if (levelb > 3 && levelb <= 6)
                    {
                        obtiznostb = 2;
                    }
                    else if (levelb > 6 && levelb <= 9)
                    {
                        obtiznostb = 3;
                    }

                    if (levelc > 0 && levelc <= 3)
                    {
                        obtiznostc = 1;
                    }
                    else if (levelc > 3 && levelc <= 6)
                    {
                        obtiznostc = 2;
                    }
                    else if (levelc > 6 && levelc <= 9)
                    {
                        obtiznostc = 3;
                    }

                    // Type "H", in either case, forces level 1 for a human side. Any other Type
                    // value keeps the level mapped above.
                    if (typb.ToUpper() == "H")
                    {
                        obtiznostb = 1;
                    }
                    if (typc.ToUpper() == "H")
                    {
                        obtiznostc = 1;
                    }
                    // Arguments go in the order White level, Black level, White human flag, Black
                    // human flag. For example, White Level="8" Type="M" and Black Level="2"
                    // Type="h" give SetPlayers(3, 1, false, true).
                    sef_hry.SetPlayers(obtiznostb, obtiznostc, typb.ToUpper() == "H", typc.ToUpper() == "H");
                    return "<GameRoot Result=\"SUCCESS\" />";
                }
                // Reached when any Level or Timeout check cleared bstav. In that case sef_hry is
                // not called at all.
                return "<GameRoot Result=\"FAILURE\" />";
            }
            catch{
                // Catches every exception, not only parse errors, so a failure inside
                // sef_hry.SetPlayers also comes back as FAILURE.
                return "<GameRoot Result=\"FAILURE\" />";
            }
        }

        /// <summary>
        /// Vraci dotaz na nastaveni jmen hracu, jejich typu a urovni tezkosti hry
        /// </summary>        
        /// <param name="input">xml text popisujici dotaz</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string GetPlayers(string input)
        {/*[GameRoot
            [Players 
                [White Timeout="? bude nezáporné celé číslo" Level="kladné celé číslo od 1 do 9" Type="H|M"/] 
                [Black Timeout="? bude nezáporné celé číslo" Level="kladné celé číslo od 1 do 9" Type="H|M"/]
            /] 
        /]*/
            int levelbily, timeoutbily, levelcerny, timeoutcerny;
            string typbily, typcerny;
            // The input text is not read. A false answer from sef_hry.GetPlayers gives FAILURE,
            // and no document is built.
            if (sef_hry.GetPlayers(out levelbily, out timeoutbily, out levelcerny, out timeoutcerny, out typbily, out typcerny) == true)
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Starts from a GameRoot already marked SUCCESS and hangs Players under it. The
                // result is GameRoot, then Players, then White and Black, each with Level, Timeout
                // and Type attributes.
                xmlDoc.LoadXml("<GameRoot Result=\"SUCCESS\"></GameRoot>");
                XmlElement root;
                root = xmlDoc.CreateElement("Players");

                XmlElement white;
                white = xmlDoc.CreateElement("White");

                XmlElement black;
                black = xmlDoc.CreateElement("Black");

                // Attributes are created with an empty prefix and namespace, so they serialize as
                // plain Level, Timeout and Type names.
                XmlAttribute levelb = xmlDoc.CreateAttribute("", "Level", "");
                levelb.InnerText = levelbily.ToString();
                XmlAttribute timeoutb = xmlDoc.CreateAttribute("", "Timeout", "");
                timeoutb.InnerText = timeoutbily.ToString();
                XmlAttribute typeb = xmlDoc.CreateAttribute("", "Type", "");
                // The Level and Timeout integers are written with ToString. Type is written
                // exactly as sef_hry returns it.
                typeb.InnerText = typbily;

                white.Attributes.Append(levelb);
                white.Attributes.Append(timeoutb);
                white.Attributes.Append(typeb);

                XmlAttribute levelc = xmlDoc.CreateAttribute("", "Level", "");
                levelc.InnerText = levelcerny.ToString();
                XmlAttribute timeoutc = xmlDoc.CreateAttribute("", "Timeout", "");
                timeoutc.InnerText = timeoutcerny.ToString();
                XmlAttribute typec = xmlDoc.CreateAttribute("", "Type", "");
                typec.InnerText = typcerny;

                black.Attributes.Append(levelc);
                black.Attributes.Append(timeoutc);
                black.Attributes.Append(typec);

                root.AppendChild(white);
                root.AppendChild(black); 
                xmlDoc.DocumentElement.AppendChild(root);

                // InnerXml gives the serialized document with no XML declaration, because the
                // loaded starting string had none.
                return xmlDoc.InnerXml;
            }
            return "<GameRoot Result=\"FAILURE\" />";
        }

        /// <summary>
        /// Vraci dotaz na aktualni situaci na hraci desce
        /// </summary>        
        /// <param name="input">xml text popisujici dotaz</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string GetSituation(string input)
        {/*[Game State="GO|WIN|DRAW|LOSS" OnMove="WHITE|BLACK"
            [Board 
                [Square Col="A" Row="2" 
                    [Man Color="WHITE" Strength="1" /]
                /] 
                [Square Col="C" Row="3" 
                    [Man Color="BLACK" Strength="2" /]
                /] 
                ...
            /] 
        /]*/
            Stavova nstav;
            string onmove;
            string state;
            // The input text is not read. When sef_hry.GetSituation returns false, FAILURE is
            // returned and nstav is not used.
            if (sef_hry.GetSituation(out nstav, out state, out onmove))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<GameRoot Result=\"SUCCESS\"></GameRoot>");
                XmlElement root;
                // The Game element carries State and OnMove exactly as sef_hry returned them.
                root = xmlDoc.CreateElement("Game");
                XmlAttribute stateatt = xmlDoc.CreateAttribute("", "State", "");
                stateatt.InnerText = state;
                XmlAttribute onmoveatt = xmlDoc.CreateAttribute("", "OnMove", "");
                onmoveatt.InnerText = onmove;
                root.Attributes.Append(stateatt);
                root.Attributes.Append(onmoveatt);

                XmlElement board;
                board = xmlDoc.CreateElement("Board");
                // Scans board indices 0 to 63. A square whose Typ is 0 is left out, so only
                // squares with a piece on them get a Square element.
                for (int i = 0; i < 64; i++)
                {
                    if (nstav.VratPolicko(i).Typ != 0)
                    {
                        XmlElement square = xmlDoc.CreateElement("Square");
                        XmlAttribute col = xmlDoc.CreateAttribute("Col");
                        // preved turns the index into text. Its first character becomes Col and
                        // its second becomes Row, and anything after those two is ignored. A
                        // result shorter than two characters throws, and this method has no catch.
                        String prevedene = sef_hry.preved(i);
                        col.InnerText = Convert.ToString(prevedene[0]);
                        XmlAttribute row = xmlDoc.CreateAttribute("Row");
                        row.InnerText = Convert.ToString(prevedene[1]);
                        square.Attributes.Append(col);
                        square.Attributes.Append(row);

                        XmlElement man = xmlDoc.CreateElement("Man");
                        XmlAttribute color = xmlDoc.CreateAttribute("Color");
                        // Barva 1 is written as WHITE. Every other value, not only 2, is written
                        // as BLACK.
                        if (nstav.VratPolicko(i).Barva == 1)
                        {
                            color.InnerText = "WHITE";
                        }
                        else
                        {
                            color.InnerText = "BLACK";
                        }
                        XmlAttribute strength = xmlDoc.CreateAttribute("Strength");
                        // Typ becomes Strength as follows: 1 gives 6, 2 gives 3 and 3 gives 2. Any
                        // other non-zero Typ keeps 0. SetSituation applies the reverse mapping, so
                        // Strength="3" read there becomes Typ 2 and is written back here as
                        // Strength="3".
                        int sila = 0;
                        if (nstav.VratPolicko(i).Typ == 1)
                        {
                            sila = 6;
                        }
                        else if (nstav.VratPolicko(i).Typ == 2)
                        {
                            sila = 3;
                        }
                        else if (nstav.VratPolicko(i).Typ == 3)
                        {
                            sila = 2;
                        }
                        strength.InnerText = sila.ToString();
                        man.Attributes.Append(color);
                        man.Attributes.Append(strength);

                        square.AppendChild(man);
                        board.AppendChild(square);
                    }
                }
                root.AppendChild(board);
                xmlDoc.DocumentElement.AppendChild(root);

                return xmlDoc.InnerXml;
            }
            return "<GameRoot Result=\"FAILURE\" />";
        }

        /// <summary>
        /// Vraci dotaz na provedeni tahu protivnika
        /// </summary>        
        /// <param name="input">xml text popisujici dotaz</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string GetMove(string input)
        {/*[Move
            [From Col="A" Row="2"/]
            [To Col="A" Row="3"/]
        /]*/
            Tahxy vyslednytah = sef_hry.Pomoc();
            // The input text is not read. The move reported comes from sef_hry.Pomoc().
            String s;
            string col = "";
            string row = "";
            // PrazdnyTah is called on the move with the move itself as its argument. When it
            // reports true, FAILURE is returned instead of a Move element.
            if(!vyslednytah.PrazdnyTah(vyslednytah))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml("<GameRoot Result=\"SUCCESS\"></GameRoot>");
                XmlElement root;
                root = xmlDoc.CreateElement("Move");
                XmlElement from;
                from = xmlDoc.CreateElement("From");
                XmlElement to;
                to = xmlDoc.CreateElement("To");

                // VratOdkud gives the source index and VratKam the target index. Each is turned
                // into text by preved, and its first two characters become Col and Row, the same
                // split used in GetSituation and GetHistory.
                s = sef_hry.preved(vyslednytah.VratOdkud());
                col = Convert.ToString(s[0]);
                row = Convert.ToString(s[1]);

                XmlAttribute colfrom = xmlDoc.CreateAttribute("", "Col", "");
                colfrom.InnerText = col;
                XmlAttribute rowfrom = xmlDoc.CreateAttribute("", "Row", "");
                rowfrom.InnerText = row;
                from.Attributes.Append(colfrom);
                from.Attributes.Append(rowfrom);

                s = sef_hry.preved(vyslednytah.VratKam());
                col = Convert.ToString(s[0]);
                row = Convert.ToString(s[1]);

                XmlAttribute colto = xmlDoc.CreateAttribute("", "Col", "");
                colto.InnerText = col;
                XmlAttribute rowto = xmlDoc.CreateAttribute("", "Row", "");
                rowto.InnerText = row;
                to.Attributes.Append(colto);
                to.Attributes.Append(rowto);

                root.AppendChild(from);
                root.AppendChild(to);
                // The result is GameRoot Result="SUCCESS" holding a Move with From and To, the
                // same shape that TryMove and RegisterMove accept.
                xmlDoc.DocumentElement.AppendChild(root);

                return xmlDoc.InnerXml;
            }
            return "<GameRoot Result=\"FAILURE\" />";
        }

        /// <summary>
        /// Otestuje zda hrac je-li na tahu je schopen provest tah
        /// na danou pozici
        /// </summary>
        /// <param name="input">xml text popisujici tah, ktery se ma hrac pokusit provest</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string TryMove(string input)
        {/*[Move
            [From Col="A" Row="2"/]
            [To Col="A" Row="3"/]
        /]*/
            string fcol = "";
            // These stay empty strings when From, To or their Col and Row attributes are missing,
            // and they are still passed to prevedstringy below.
            string frow = "";
            string tcol = "";
            string trow = "";
            XmlDocument xmlDoc = new XmlDocument();
            // External DTDs and entities are not fetched while the request is loaded.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(input);
                XmlNode xmlRoot = xmlDoc.DocumentElement;

                // A root with another name skips all parsing but not the steps after it. Element
                // and attribute names are matched case-insensitively, while Col and Row values are
                // kept exactly as given.
                if (xmlRoot.Name.ToUpper() == "GAMEROOT")
                {
                    foreach (XmlNode node in xmlRoot)
                    {
                        if (node.Name.ToUpper() == "MOVE")
                        {
                            foreach (XmlNode square in node)
                            {
                                // A repeated From or To element overwrites the values read from
                                // the earlier one.
                                if (square.Name.ToUpper() == "FROM")
                                {
                                    foreach (XmlAttribute squareatt in square.Attributes)
                                    {
                                        if (squareatt.Name.ToUpper() == "COL")
                                        {
                                            fcol = squareatt.Value;
                                        }
                                        if (squareatt.Name.ToUpper() == "ROW")
                                        {
                                            frow = squareatt.Value;
                                        }
                                        
                                    }
                                }
                                if (square.Name.ToUpper() == "TO")
                                {
                                    foreach (XmlAttribute squareatt in square.Attributes)
                                    {
                                        if (squareatt.Name.ToUpper() == "COL")
                                        {
                                            tcol = squareatt.Value;
                                        }
                                        if (squareatt.Name.ToUpper() == "ROW")
                                        {
                                            trow = squareatt.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // prevedstringy turns a Col and Row pair into the board index that VratPolicko and
                // Tahxy use.
                int frompos = sef_hry.prevedstringy(fcol, frow);
                int topos = sef_hry.prevedstringy(tcol, trow);
                // Both piece types are read from the current state, so the Tahxy records what
                // stands on the source and target squares at the moment of the check.
                Stavova stav = sef_hry.VratStav();
                int fromtype = stav.VratPolicko(frompos).Typ;
                int totype = stav.VratPolicko(topos).Typ;
                Tahxy finalemove = new Tahxy(frompos, topos, fromtype, totype);

                // CheckTurn alone decides the answer. This method only translates its bool into
                // SUCCESS or FAILURE.
                if(sef_hry.CheckTurn(finalemove))
                    return "<GameRoot Result=\"SUCCESS\" />";
                return "<GameRoot Result=\"FAILURE\" />";
            }
            catch
            {
                // Catches parse errors as well as any exception from prevedstringy, VratPolicko or
                // CheckTurn.
                return "<GameRoot Result=\"FAILURE\" />";
            }
        }

        /// <summary>
        /// Ohlasi souperi zda a jak ma provest svuj tah
        /// </summary>
        /// <param name="input">xml text popisujici tah, ktery provedl soupere</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string RegisterMove(string input)
        {/*[Move
            [From Col="A" Row="2"/]
            [To Col="A" Row="3"/]
        /]*/
            string fcol = "";
            // Parsing is the same as in TryMove, field by field. The only difference is that the
            // finished move is passed to sef_hry.RegisterMove instead of CheckTurn.
            string frow = "";
            string tcol = "";
            string trow = "";
            XmlDocument xmlDoc = new XmlDocument();
            // External DTDs and entities are not fetched while the request is loaded.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(input);
                XmlNode xmlRoot = xmlDoc.DocumentElement;

                if (xmlRoot.Name.ToUpper() == "GAMEROOT")
                {
                    foreach (XmlNode node in xmlRoot)
                    {
                        if (node.Name.ToUpper() == "MOVE")
                        {
                            foreach (XmlNode square in node)
                            {
                                if (square.Name.ToUpper() == "FROM")
                                {
                                    foreach (XmlAttribute squareatt in square.Attributes)
                                    {
                                        if (squareatt.Name.ToUpper() == "COL")
                                        {
                                            fcol = squareatt.Value;
                                        }
                                        if (squareatt.Name.ToUpper() == "ROW")
                                        {
                                            frow = squareatt.Value;
                                        }

                                    }
                                }
                                if (square.Name.ToUpper() == "TO")
                                {
                                    foreach (XmlAttribute squareatt in square.Attributes)
                                    {
                                        if (squareatt.Name.ToUpper() == "COL")
                                        {
                                            tcol = squareatt.Value;
                                        }
                                        if (squareatt.Name.ToUpper() == "ROW")
                                        {
                                            trow = squareatt.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Empty coordinates, left over when From or To is missing, reach prevedstringy
                // just as they do in TryMove.
                int frompos = sef_hry.prevedstringy(fcol, frow);
                int topos = sef_hry.prevedstringy(tcol, trow);
                Stavova stav = sef_hry.VratStav();
                // Both Typ values are read before the move is registered, so they describe the
                // board as it was before the move.
                Tahxy finalemove = new Tahxy(frompos, topos, stav.VratPolicko(frompos).Typ, stav.VratPolicko(topos).Typ);

                // sef_hry.RegisterMove decides whether the move is accepted. Its bool is turned
                // directly into the result.
                if (sef_hry.RegisterMove(finalemove))
                    return "<GameRoot Result=\"SUCCESS\" />";
                return "<GameRoot Result=\"FAILURE\" />";
            }
            catch
            {
                // Catches parse errors and any exception raised while the move is converted or
                // registered.
                return "<GameRoot Result=\"FAILURE\" />";
            }
        }

        /// <summary>
        /// Provest krok zpet v historii hry - tzv. undo operacni
        /// </summary>        
        /// <param name="input">xml text popisujici dotaz</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string UndoMove(string input)
        {/*[GameRoot]*/
            // The input is ignored. The result depends only on what sef_hry.Back() returns.
            if(sef_hry.Back())
                return "<GameRoot Result=\"SUCCESS\" />";
            return "<GameRoot Result=\"FAILURE\" />";
        }

        /// <summary>
        /// Provest krok v historii hre - tzv. redo operace
        /// </summary>        
        /// <param name="input">xml text popisujici dotaz</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string RedoMove(string input)
        {/*[GameRoot]*/
            // The input is ignored. The result depends only on what sef_hry.Forward() returns.
            if(sef_hry.Forward())
                return "<GameRoot Result=\"SUCCESS\" />";
            return "<GameRoot Result=\"FAILURE\" />";
        }

        /// <summary>
        /// Vraci dotaz na historii hry
        /// </summary>        
        /// <param name="input">xml text popisujici dotaz</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string GetHistory(string input)
        {/*[GameRoot
                [History 
                   [Move 
                       [From Col="C" Row="3"/] 
                       [To Col="C" Row="4"/] 
                   /] 
                    ...
                /] 
          /]*/
            ArrayList vsech = sef_hry.VratHistorii();
            // The input is ignored. This method always answers SUCCESS, and an empty history list
            // yields an empty History element.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml("<GameRoot Result=\"SUCCESS\"></GameRoot>");
            XmlElement root;
            root = xmlDoc.CreateElement("History");
            string col = "";
            string row = "";
            string s;
            // Moves are written in the order the list holds them, one Move element per item.
            for (int i = 0; i < vsech.Count; i++)
            {
                // Every item must be a Tahxy. Any other type throws InvalidCastException, and this
                // method has no catch.
                Tahxy krok = (Tahxy)vsech[i];
                XmlElement move;
                move = xmlDoc.CreateElement("Move");
                XmlElement from;
                from = xmlDoc.CreateElement("From");
                XmlElement to;
                to = xmlDoc.CreateElement("To");

                // Source and target are converted with preved, and the first two characters are
                // split into Col and Row, as in GetMove.
                s = sef_hry.preved(krok.VratOdkud());
                col = Convert.ToString(s[0]);
                row = Convert.ToString(s[1]);

                XmlAttribute colfrom = xmlDoc.CreateAttribute("", "Col", "");
                colfrom.InnerText = col;
                XmlAttribute rowfrom = xmlDoc.CreateAttribute("", "Row", "");
                rowfrom.InnerText = row;
                from.Attributes.Append(colfrom);
                from.Attributes.Append(rowfrom);

                s = sef_hry.preved(krok.VratKam());
                col = Convert.ToString(s[0]);
                row = Convert.ToString(s[1]);

                XmlAttribute colto = xmlDoc.CreateAttribute("", "Col", "");
                colto.InnerText = col;
                XmlAttribute rowto = xmlDoc.CreateAttribute("", "Row", "");
                rowto.InnerText = row;
                to.Attributes.Append(colto);
                to.Attributes.Append(rowto);

                move.AppendChild(from);
                move.AppendChild(to);
                root.AppendChild(move);
            }
            // History is added only after every move has been appended, so the result always
            // contains exactly one History element.
            xmlDoc.DocumentElement.AppendChild(root);

            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Nastavi historii hry
        /// </summary>        
        /// <param name="input">xml text popisujici dotaz</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string SetHistory(String input)
        {/*[GameRoot
                [History 
                   [Move 
                       [From Col="C" Row="3"/] 
                       [To Col="C" Row="4"/] 
                   /] 
                    ...
                /] 
          /]*/
            bool bstav = true;
            // fcol, frow, tcol and trow hold the latest values read and are not reset between Move
            // elements.
            string fcol = "";
            string frow = "";
            string tcol = "";
            string trow = "";
            XmlDocument xmlDoc = new XmlDocument();
            // External DTDs and entities are not fetched while the history is loaded.
            xmlDoc.XmlResolver = null;
            try {
                xmlDoc.LoadXml(input);
                XmlNode xmlRoot = xmlDoc.DocumentElement;
                if (xmlRoot.Name.ToUpper() == "GAMEROOT")
                {
                    // Any root attribute whose value is FAILURE, whatever its name and in any case
                    // (for example Result="failure"), clears bstav. The moves are then still
                    // parsed, but none is registered, and the method ends with SUCCESS.
                    foreach (XmlAttribute rootatt in xmlRoot.Attributes)
                    {
                        if (rootatt.Value.ToUpper() == "FAILURE")
                        {
                            bstav = false;
                        }
                    }
                    // Every child of the root must be History. The first child with any other
                    // name, such as Players, returns FAILURE immediately, after any moves from
                    // earlier History elements were already registered.
                    foreach (XmlNode history in xmlRoot)
                    {
                        if (history.Name.ToUpper() == "HISTORY")
                        {
                            // Children of History whose name is not Move are skipped without
                            // error.
                            foreach (XmlNode move in history.ChildNodes)
                            {
                                if (move.Name.ToUpper() == "MOVE")
                                {
                                    foreach (XmlNode square in move)
                                    {
                                        
                                            if (square.Name.ToUpper() == "FROM")
                                            {
                                                foreach (XmlAttribute squareatt in square.Attributes)
                                                {
                                                    if (squareatt.Name.ToUpper() == "COL")
                                                    {
                                                        fcol = squareatt.Value;
                                                    }
                                                    if (squareatt.Name.ToUpper() == "ROW")
                                                    {
                                                        frow = squareatt.Value;
                                                    }

                                                }
                                            }
                                            if (square.Name.ToUpper() == "TO")
                                            {
                                                foreach (XmlAttribute squareatt in square.Attributes)
                                                {
                                                    if (squareatt.Name.ToUpper() == "COL")
                                                    {
                                                        tcol = squareatt.Value;
                                                    }
                                                    if (squareatt.Name.ToUpper() == "ROW")
                                                    {
                                                        trow = squareatt.Value;
                                                    }
                                                }
                                            }
                                        

                                    }
                                        // Each Move is registered as soon as its From and To are
                                        // read, so moves apply in document order. VratStav is read
                                        // again for each move, after the moves before it were
                                        // registered.
                                        if (bstav)
                                        {
                                            int frompos = sef_hry.prevedstringy(fcol, frow);
                                            int topos = sef_hry.prevedstringy(tcol, trow);
                                            Stavova stav = sef_hry.VratStav();
                                            Tahxy finalemove = new Tahxy(frompos, topos, stav.VratPolicko(frompos).Typ, stav.VratPolicko(topos).Typ);

                                            // The first move that sef_hry rejects ends the method
                                            // with FAILURE. Moves registered in earlier iterations
                                            // are not undone here.
                                            if (!sef_hry.RegisterMove(finalemove))
                                            {
                                                return "<GameRoot Result=\"FAILURE\" />";
                                            }
                                        }
                                   
                                }
                            }
                        }
                        else
                        {
                            return "<GameRoot Result=\"FAILURE\" />";
                        }
                    }
                }
                // Also reached when the root is not GameRoot or holds no History, in which case
                // nothing was registered.
                return "<GameRoot Result=\"SUCCESS\" />";
            }
            catch
            {
                // Catches parse errors and any exception from prevedstringy, VratStav or
                // RegisterMove.
                return "<GameRoot Result=\"FAILURE\" />";
            }
        }

        /// <summary>
        /// Nastavi aktualni situaci na hraci desce
        /// </summary>        
        /// <param name="input">xml text popisujici dotaz</param>
        /// <returns>xml text popisujici vysledek</returns>
        public string SetSituation(string input)
        {/*[Game State="" OnMove=""
            [Board 
                [Square Col="?" Row="?" 
                    [Man Color="" Strength="" /]
                /] 
                [Square Col="?" Row="?" 
                    [Man Color="" Strength="" /]
                /] 
                ...
            /] 
        /]*/
            Stavova nstav = new Stavova();
            // nstav starts as a new Stavova and is filled square by square. It reaches sef_hry
            // only if no validation error was recorded.
            string state = "";
            string onmove = "";
            bool bstav = true;
            XmlDocument xmlDoc = new XmlDocument();
            // External DTDs and entities are not fetched while the board is loaded.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.LoadXml(input);
                XmlNode xmlRoot = xmlDoc.DocumentElement;
                if (xmlRoot.Name.ToUpper() == "GAMEROOT")
                {
                    foreach (XmlNode game in xmlRoot)
                    {
                        if (game.Name.ToUpper() == "GAME")
                        {
                            foreach (XmlAttribute gameatt in game.Attributes)
                            {
                                if (gameatt.Name.ToUpper() == "STATE")
                                {
                                    // State and OnMove are upper-cased before the check and passed
                                    // on in that form. For example, State="go" is accepted and
                                    // sent as "GO". Any value outside the listed ones clears
                                    // bstav, but parsing continues.
                                    state = gameatt.Value.ToUpper();
                                    if (!(state == "GO") && !(state == "WIN") && !(state == "DRAW") && !(state == "LOSS"))
                                    {
                                        bstav = false;
                                    }
                                }
                                if (gameatt.Name.ToUpper() == "ONMOVE")
                                {
                                    onmove = gameatt.Value.ToUpper();
                                    if (!(onmove == "WHITE") && !(onmove == "BLACK"))
                                    {
                                        bstav = false;
                                    }
                                }
                            }
                            // Only the first Board element under a Game is used, because the
                            // method returns from inside this loop after processing it. A Game
                            // without a Board lets the outer loop move on to the next child.
                            foreach (XmlNode board in game.ChildNodes)
                            {
                                if (board.Name.ToUpper() == "BOARD")
                                {
                                    foreach (XmlNode square in board)
                                    {
                                        if (square.Name.ToUpper() == "SQUARE")
                                        {
                                            // col, row, sila and barva are reset for each Square,
                                            // so one square's values never carry into the next.
                                            string col = "";
                                            string row = "";
                                            int sila = 0;
                                            int barva = 0;
                                            foreach (XmlAttribute squareatt in square.Attributes)
                                            {
                                                if (squareatt.Name.ToUpper() == "COL")
                                                {
                                                    col = squareatt.Value;
                                                }
                                                if (squareatt.Name.ToUpper() == "ROW")
                                                {
                                                    row = squareatt.Value;
                                                }
                                            }
                                            // A Square with no Man, or a Man without Color and
                                            // Strength, keeps barva 0 and sila 0 and is still
                                            // passed to ZmenPole with typ 0.
                                            foreach (XmlNode man in square)
                                            {
                                                if (man.Name.ToUpper() == "MAN")
                                                {
                                                    foreach (XmlAttribute manatt in man.Attributes)
                                                    {
                                                        if (manatt.Name.ToUpper() == "COLOR")
                                                        {
                                                            // Color maps WHITE to 1 and BLACK to 2, in any case,
                                                            // matching the Barva test in GetSituation. Any other
                                                            // text clears bstav.
                                                            if (manatt.Value.ToUpper() == "WHITE")
                                                            {
                                                                barva = 1;
                                                            }
                                                            else if (manatt.Value.ToUpper() == "BLACK")
                                                            {
                                                                barva = 2;
                                                            }
                                                            else
                                                            {
                                                                bstav = false;
                                                            }
                                                        }
                                                        if (manatt.Name.ToUpper() == "STRENGTH")
                                                        {
                                                            // Strength is compared as raw text, so only exactly
                                                            // "2", "3" or "6" pass, while "02" or " 3" clear
                                                            // bstav. int.Parse is reached only for those three
                                                            // values and cannot throw here.
                                                            if (!(manatt.Value == "2") && !(manatt.Value == "3") && !(manatt.Value == "6"))
                                                            {
                                                                bstav = false;
                                                            }
                                                            else
                                                            {
                                                                sila = int.Parse(manatt.Value);
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // This is the reverse of the Typ-to-Strength mapping
                                            // in GetSituation: sila 6 gives typ 1, 3 gives 2 and 2
                                            // gives 3. A sila of 0, from a missing or rejected
                                            // Strength, leaves typ 0.
                                            int typ = 0;
                                            if (sila == 6)
                                            {
                                                typ = 1;
                                            }
                                            else if (sila == 2)
                                            {
                                                typ = 3;
                                            }
                                            else if (sila == 3)
                                            {
                                                typ = 2;
                                            }

                                            // A square listed twice causes a second ZmenPole call
                                            // for the same index, after the first one.
                                            nstav.ZmenPole(sef_hry.prevedstringy(col, row), barva, typ);
                                        }
                                    }
                                    // Validation errors do not stop parsing. They are checked only
                                    // here, after the whole Board has been read, together with the
                                    // State and OnMove checks done on the Game attributes before
                                    // it.
                                    if (bstav)
                                    {
                                        // sef_hry.SetSituation receives the filled board, the
                                        // upper-cased State and the upper-cased OnMove, and its
                                        // bool becomes the result.
                                        if (sef_hry.SetSituation(nstav, state, onmove))
                                        {
                                            return "<GameRoot Result=\"SUCCESS\" />";
                                        }
                                        return "<GameRoot Result=\"FAILURE\" />";
                                    }
                                    return "<GameRoot Result=\"FAILURE\" />";
                                }

                            }
                        }
                    }
                }
                // Reached when the root is not GameRoot, or when no Game element holds a Board.
                return "<GameRoot Result=\"FAILURE\" />";
            }
            catch
            {
                // Catches parse errors as well as any exception from prevedstringy, ZmenPole or
                // sef_hry.SetSituation.
                return "<GameRoot Result=\"FAILURE\" />";
            }
        }
    }
}
