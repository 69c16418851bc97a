using System;
using interpreterBLL;

namespace example
{
    /// <summary>
    /// Runs one command on the names given after it and prints the result, one name a line.
    /// Usage: COMMAND NAME... (e.g. 'delete(".",all,right)' a.txt bb.doc). It renames no files.
    /// </summary>
    class program
    {
        static int Main(string[] args)
        {
            string[] result = excute(args);
            if (result == null)
            {
                Console.WriteLine("The command could not be applied.");
                return 1;
            }
            foreach (string name in result)
            {
                Console.WriteLine(name);
            }
            return 0;
        }
        private static string[] excute(string[] args)
        {
            try
            {
                string[] fileName = new string[args.Length - 1];
                Array.Copy(args, 1, fileName, 0, fileName.Length);
                return create(args[0]).interpret(args[0], fileName);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The command class is the one whose name begins the command text.
        /// </summary>
        private static expression create(string functionCode)
        {
            switch (functionCode.Split('(')[0])
            {
                case "select": return new select();
                case "Nselect": return new Nselect();
                case "delete": return new delete();
                case "Ndelete": return new Ndelete();
                case "insert": return new insert();
                case "update": return new update();
                default: return null;
            }
        }
    }
}
