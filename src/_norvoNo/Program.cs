using System;
using System.Windows.Forms;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Net.Sockets;
using System.Collections.Concurrent;

namespace _norvoNo
{
    /// <summary>
    /// Entry point: creates the main form, keeps it for the code that reads it, and runs it.
    /// </summary>
    public static class Program
    {
        public static Form mainFormObject;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            mainFormObject = new PeldeTorProgram();
            Application.Run(mainFormObject);
        }
    }

    /// <summary>
    /// A recently used text file, identified by name.
    /// </summary>
    public class Txtfile : IHasName, IRegistryItem
	{
		/// <summary>
		/// A null time takes Defaults.defaultTxtfile.lastAccessed.
		/// </summary>
		public Txtfile(string name, DateTime? lastModified = null)
		{
			this.name = name;
			this.lastAccessed = lastModified ?? Defaults.defaultTxtfile.lastAccessed;
		}
		public string name { get; set; }
		public DateTime lastAccessed { get; set; }
	}
}
