/*
 * Holds a fixed list of character templates and a static dictionary of the characters currently in
 * play, keyed by name. Selection toggles entries in and out of that dictionary, hurt and heal
 * change a live copy's PV, and revive resets any character at or below zero PV to its template
 * value. getPVByName reads the live PV, and canLoose reports whether any character in play is
 * down. The dictionary is static, so it persists across scene loads until it is replaced.
 */
using System.Collections.Generic;
using UnityEngine;


public static class Players
{
    public class Character
    {
        public string name;
        public int pv;
        public int atq;
        
        public Character(string name, int pv, int atq)
        {
            this.name = name;
            this.pv = pv;
            this.atq = atq;
        }

        public Character(Character c)
        {
            this.name = c.name;
            this.pv = c.pv;
            this.atq = c.atq;
        }
    }
    public static Character[] types = {new Character("Complotiste", 10, 1), new Character("Sage", 8, 1),
                                       new Character("Scientifique", 8, 1), new Character("Bimbo", 7, 1),
                                       new Character("Nerd", 8, 1), new Character("Christ", 11, 1 ),
                                       new Character("Journaliste", 10, 1), new Character("Veteran", 12, 1)};
    public static Dictionary<string, Character> used = new Dictionary<string, Character>();

    public static Character getCharacterByName(string name)
    {
        for (int i = 0; i < types.Length; i++)
        {
            if (types[i].name == name)
            {
                // Returns a copy, so PV changes during play never alter the shared template.
                return new Character(types[i]);
            }
        }
        return null;
    }

    /// <summary>
    /// Toggles selection: a second call with the same name deselects it. A name not found in types
    /// is stored with a null value.
    /// </summary>
    public static void addUsed(string name)
    {
        if (used.ContainsKey(name))
        {
            used.Remove(name);
        }
        else
        {
            used.Add(name, getCharacterByName(name));
        }
    }

    /// <summary>
    /// The name must already be in used; otherwise TryGetValue leaves c null.
    /// </summary>
    public static void hurt(string name, int value)
    {
        used.TryGetValue(name, out Character c);
        c.pv -= value;
    }

    public static void heal(string name, int value)
    {
        used.TryGetValue(name, out Character c);
        c.pv += value;
    }

    public static void revive()
    {
        foreach(KeyValuePair<string, Character> elms in used)
        {
            if (elms.Value.pv <= 0)
            {
                for (int i = 0; i < types.Length; i++)
                {
                    if (types[i].name == elms.Value.name)
                    {
                        // Resets PV to the template's starting value, for example a Veteran at -2
                        // goes back to 12.
                        elms.Value.pv = types[i].pv;
                    }
                }
            }
        }
    }

    public static int getPVByName(string name)
    {
        // Stays 0 when the name is not in play.
        int pv = 0;
        used.TryGetValue(name, out Character c);
        if(c != null)
        {
            for(int i = 0; i < types.Length; i++)
            {
                if(types[i].name == c.name)
                {
                    pv = c.pv;
                }
            }
        }
        return pv;
    }

    /// <summary>
    /// Returns false when used is empty.
    /// </summary>
    public static bool canLoose()
    {
        foreach (KeyValuePair<string, Character> elms in used)
        {
            if (elms.Value.pv <= 0)
            {
                return true;
            }
        }
        return false;
    }
}
