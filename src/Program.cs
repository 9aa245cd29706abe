using System;
using System.IO;
using System.Text.RegularExpressions;
namespace spineheal
{
    class Program
    {
        static void Main()
        {
            string folder = Directory.GetCurrentDirectory();
            string[] json_file = Directory.GetFiles(folder, "*.json");
            string[] atlas_file = Directory.GetFiles(folder, "*.atlas");
            string new_atlas_file = Path.Combine(Path.GetDirectoryName(atlas_file[0]), Regex.Replace(Path.GetFileName(atlas_file[0]), "_tex", ""));

            // Without a matching json or atlas file, index zero throws before either is changed; with
            // several, the order decides which single file is edited.
            StreamReader sr = new StreamReader(json_file[0]);
            string data = sr.ReadToEnd();
            sr.Close();
            // Removes only this exact skeleton entry with its leading comma; the dots and slash
            // are regex metacharacters, so other spacing or versions stay unchanged.
            data = Regex.Replace(data, ",\"skeleton\":{\"spine\":\"3.3.07\",\"images\":\"./image/\"}", "");

            StreamWriter sw = new StreamWriter(json_file[0]);
            sw.Write(data);
            sw.Close();

            // Throws if the new name already exists.
            File.Move(atlas_file[0], new_atlas_file);
        }
    }
}
