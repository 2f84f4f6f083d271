namespace Chapter12;

class Chapter15
{
    /// <summary>
    /// Appends one comma-separated line per call to a per-day file; fields are not quoted, so a
    /// comma inside a name adds extra columns.
    /// </summary>
    public static void myFileIO(string firstName, string lastName){
        Console.WriteLine("### Chapter 15 File IO ###");

        //take the name of the logfile and store it in the user profile
        try{
            string logDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),"LogFiles");
            // Creates the folder if it is missing and does nothing if it already exists, so the
            // append below never fails for lack of a directory.
            Directory.CreateDirectory(logDirectory);

            //create the string for the log file to append todays date
            string logFileName = $"log_{DateTime.Now:MMddyyyy}.txt";
            // One file per calendar day, e.g. 03072024 gives log_03072024.txt; later calls that
            // day append to it.
            string logFilePath = Path.Combine(logDirectory, logFileName);

            //create the "log entry"
            string timestamp = DateTime.Now.ToString("MM-dd-yyyy HH:mm:ss");
            string logEntry = $"{firstName},{lastName},{timestamp}{Environment.NewLine}";

            //write the log entry to the file
            File.AppendAllText(logFilePath, logEntry);

            // Print a success message
            Console.WriteLine($"Data added to file: {logFileName}.");

        }
        catch (IOException ex){
            // Errors are printed, not rethrown, so a failed write never stops the remaining calls
            // in Main.
            Console.WriteLine(ex.ToString());
        }
        catch (Exception ex){
            Console.WriteLine(ex.ToString());
        }
    }

}
