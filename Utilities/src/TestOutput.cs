/*
 * Writes a test report file under the local user test-report directory. CreateFile must run first:
 * it sets the shared file name, creates the directory and deletes any old file. AppendText then
 * opens the file, appends one line and closes it on every call.
 */
using System.IO;
using HelperLib.Constant;
using Utilities;
namespace Utilities
{    
    public class TestOutput
    {
        static string SavedPath = NCGUtility.LocalUserPath + ConstantDef.PCD_LOCAL_USER_TEST_REPORT;
		static string FileName = string.Empty;
		
        public static void CreateFile(string name)
        {
			FileName = name;
			if (!Directory.Exists(SavedPath))
            {
                Directory.CreateDirectory(SavedPath);
            }
			
			// Paths are joined by plain concatenation, with no separator added.
			string filePath = SavedPath + FileName;
			
			if(File.Exists(filePath))
			{
				File.Delete(filePath);
			}
        }
        public static void AppendText(string message )
        {
			string filePath = SavedPath + FileName;
			
            StreamWriter fileWriter = File.AppendText(filePath);
            fileWriter.AutoFlush = true;
            fileWriter.WriteLine(message);
            fileWriter.Close();
        }
    }
}
