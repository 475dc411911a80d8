// Stand-in for the Unity engine's PlayerPrefs: whole numbers by key, kept in PlayerPrefs.txt in the working folder.
// The first read loads the file; Save writes it.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string File_Name="PlayerPrefs.txt";
        static Dictionary<string, int> values;

        static Dictionary<string, int> Values
        {
            get
            {
                if(values==null)
                {
                    values=new Dictionary<string, int>();
                    if(File.Exists(File_Name))
                    {
                        foreach(var line in File.ReadAllLines(File_Name))
                        {
                            var pair=line.Split('=');
                            values[pair[0]]=int.Parse(pair[1]);
                        }
                    }
                }
                return values;
            }
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Values[key]=value;
        }

        public static void Save()
        {
            File.WriteAllLines(File_Name, Values.Select(pair=>pair.Key+"="+pair.Value));
        }
    }
}
