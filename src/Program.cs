/*
 * Starts the search form, passing it the first command-line argument when one is given.
 */
using System;
using System.Windows.Forms;
using CyteVik.SubPage;

namespace CyteVik
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(args.Length > 0 ? new FormSearch(args[0]) : new FormSearch());
        }
    }
}
