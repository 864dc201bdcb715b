/*
 * Entry point that splits its first argument on '#' into server, old version and language, and
 * stores them in Constants together with the executable's folder. It then runs FrmUpdate, which
 * reads those values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AutoUpdate.Common;

namespace AutoUpdate
{
    static class Program
    {
        /// <summary>
        /// Started by the main program as AutoUpdate.exe "serverIP#version#lang".
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // With no argument the split gives one empty part, so ServerIP is empty and the other
            // two keep their empty defaults; "a#b" sets ServerIP to a and OldVersion to b, and
            // LocalLang stays empty.
            string[] parts = (args.Length > 0 ? args[0] : "").Split('#');

            Constants.AppPath = Path.GetDirectoryName(Application.ExecutablePath);
            Constants.ServerIP = parts[0];
            if (parts.Length > 1) Constants.OldVersion = parts[1];
            if (parts.Length > 2) Constants.LocalLang = parts[2];

            Application.EnableVisualStyles();
            Application.Run(new FrmUpdate());
        }
    }

    public delegate void UpdateLogDelegate(int nCur, string strMsg);
}
