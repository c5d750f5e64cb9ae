/*
 * Reads a server address from a config file beside the executable, then calls one of two
 * web-service operations on it, chosen by the first command-line argument. Main runs loader first
 * because both operations take their service URL from wsServer. GETUNITINFO takes a serial number,
 * station, user and output choice; SAVERESULT takes an XML file path and a station. Any nonzero
 * result, including the 9999 set when a call throws, prints a failure line.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FFWebService
{
    internal static class Module1
    {
        /// <summary>
        /// Set only by loader; it stays null if the config file cannot be read or has no SERVER
        /// line.
        /// </summary>
        public static string wsServer;

        [STAThread]
        public static void Main()
        {
            loader();

            string[] args = Environment.GetCommandLineArgs();

            int counter = 0;
            foreach (string str in args)
            {
                Debug.Print(counter.ToString() + "_" + Strings.UCase(str));
                counter = counter + 1;
            }

            // args[0] is the executable path, so the function name sits in args[1]; the length
            // checks make sure every index read exists, and the name is matched case-insensitively
            // through UCase.
            if (args.Length > 5 && Strings.UCase(Strings.Trim(args[1])) == "GETUNITINFO") get_unit_info(Strings.Trim(args[2]), Strings.Trim(args[3]), Strings.Trim(args[4]), Conversions.ToInteger(Strings.Trim(args[5])));
            else if (args.Length > 3 && Strings.UCase(Strings.Trim(args[1])) == "SAVERESULT") save_Result(Strings.Trim(args[2]), Strings.Trim(args[3]));
            else Console.WriteLine("Incorrect Function Parameter");
        }

        private static void loader()
        {
            string configPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            // Drops a leading "file:\" (six characters), so "file:\C:\app" becomes "C:\app".
            configPath = Strings.InStr(configPath, "file:\\", CompareMethod.Binary) == 1 ? configPath.Substring(6) : configPath;
            string[] lines;
            try
            {
                lines = File.ReadAllLines(Path.Combine(configPath, "FF_config_Path.dat")); // Load configuration files
            }
            catch (Exception)
            {
                Interaction.MsgBox("Cannont find config file", MsgBoxStyle.OkOnly, null);
                return;
            }
            foreach (string line in lines)
            {
                // Only lines starting with "|" are settings; "|SERVER|addr" splits into "",
                // "SERVER", "addr", so the key is at index 1 and the value at index 2, and a later
                // SERVER line overwrites an earlier one.
                if (Strings.Left(line, 1) == "|")
                {
                    string[] splittedData = Strings.Split(line, "|", -1, CompareMethod.Text);
                    if (splittedData[1] == "SERVER") wsServer = splittedData[2];
                }
            }
        }

        private static void get_unit_info(string serialN, string station, string user, int outChoice)
        {
            string configPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            configPath = Strings.InStr(configPath, "file:\\", CompareMethod.Binary) == 1 ? configPath.Substring(6) : configPath;
            aurnt501.FFTesterWS ffWS = new aurnt501.FFTesterWS();
            ffWS.Url = wsServer;
            long resultVal;
            string validationMsg = null;
            try
            {
                resultVal = ffWS.GetUnitInfo(serialN, ref validationMsg, station, user);
            }
            catch (Exception)
            {
                Debug.Print("Get Unit Info FAILED: " + serialN);
                // Any nonzero value triggers the message at the end, and validationMsg stays null
                // here.
                resultVal = 9999;
            }

            // Any choice other than 1 writes a file named serial_yyyyMMddHHmmss.txt, and its
            // GetUnitInfo folder must already exist because AppendAllText does not create
            // directories.
            if (outChoice == 1)
            {
                Console.WriteLine(resultVal);
                Console.WriteLine(validationMsg);
            }
            else
            {
                File.AppendAllText(Path.Combine(configPath, "GetUnitInfo", serialN + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".txt"), Conversions.ToString(resultVal) + "\r\n" + validationMsg);
            }

            Debug.Print("Getunitinfo Response Number: " + Conversions.ToString(resultVal));

            if (resultVal != 0) Console.WriteLine(serialN + ": " + "Not ready for Validation in FlexFlow");
        }

        private static void save_Result(string xmlPath, string station)
        {
            long resultVal = 0;
            aurnt501.FFTesterWS ffWS = new aurnt501.FFTesterWS();
            ffWS.Url = wsServer;
            string xmlString;

            // This read is outside the try, so a missing XML file throws out of the program
            // instead of printing the upload message.
            xmlString = File.ReadAllText(xmlPath);

            try
            {
                resultVal = ffWS.SaveResult(xmlString, station);
                Console.WriteLine("SaveResult response = " + Conversions.ToString(resultVal));
            }
            catch (Exception)
            {
                Console.WriteLine(xmlPath + " Upload Unsuccessful");
                resultVal = 9999;
            }

            Debug.Print("SaveResult Response Number: " + Conversions.ToString(resultVal));

            if (resultVal != 0) Console.WriteLine("XML, Save Results File Not properly Processed" + "\n" + "Response not equal to 0");
        }
    }
}
