/*
 * Turns text request files dropped into a watched folder into form POSTs to remote license web
 * services, and fetches a support description and date from a remote page. ICX.Run scans the
 * folder for two filename patterns. It moves each match into a subfolder and parses its text into
 * form fields for one or two endpoints. Failures go to a shared EventLog with a rolling event id.
 * QCX holds a description and date that GetSupportInfo fills in by posting a key and parsing the
 * response as "description|date".
 */
namespace ValvoZa.Dxf;

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using ValvoZa;

/// <summary>
/// Holds the watched folder, the endpoint URLs and the event log shared by all of its methods;
/// every entry method reassigns eventLog from its argument before doing any logging.
/// </summary>
public class ICX
{
    private string folderPath;
    private System.Diagnostics.EventLog eventLog;
    /// <summary>
    /// Incremented after every error or information entry that passes an id; each entry method
    /// resets it to 0 once it has reached int.MaxValue.
    /// </summary>
    private int eventId;

    /// <summary>
    /// TestConnection appends a fixed path to this base before downloading from it.
    /// </summary>
    private string supportUrl = "http://support.vendor.example/web_check/license.php";

    /// <summary>
    /// Used as a URL, not a user name: ProcessFileRequest posts to it.
    /// </summary>
    private string webServiceUser = "Vendor_XGSLab";

    /// <summary>
    /// POST target of CreateLicenseLabFile; only the part before '?' is written to the event log.
    /// </summary>
    private string webServiceLic = "YOUR_LICENSE_SERVICE_KEY";

    /// <summary>
    /// POST target of CreateLicenseFile; as with WebServiceLic, only the text before '?' is logged,
    /// so the query string stays out of the event log.
    /// </summary>
    private string webServiceAccountJ5 = "https://licenses.vendor.example/api/License?code=YOUR_FUNCTION_KEY";

    /// <summary>
    /// The ServicePointManager settings are process-wide, so every later WebClient in the process,
    /// including QCX's, negotiates TLS 1.2.
    /// </summary>
    public ICX(string path)
    {
        folderPath = path;
        ServicePointManager.Expect100Continue = true;
        ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
    }
    public string SupportURL
    {
        get { return supportUrl; }
        set { supportUrl = value; }
    }

    public string WebServiceUser
    {
        get { return webServiceUser; }
        set { webServiceUser = value; }
    }

    public string WebServiceLic
    {
        get { return webServiceLic; }
        set { webServiceLic = value; }
    }

    public string WebServiceAccountJ5
    {
        get { return webServiceAccountJ5; }
        set { webServiceAccountJ5 = value; }
    }

    /// <summary>
    /// Runs the serial*.txt import, then the SUI*.txt export, then the connectivity probe; each
    /// step catches its own exceptions, so a failure in one does not skip the next.
    /// </summary>
    public void Run(EventLog myEventLog)
    {
        ImportFiles(myEventLog);
        ExportFiles(myEventLog);
        TestConnection(myEventLog);
    }
    /// <summary>
    /// Reports only failure: the downloaded body is discarded, so a successful probe leaves no
    /// trace, while any exception becomes an Error entry.
    /// </summary>
    public void TestConnection(EventLog myEventLog)
    {
        if (eventId == int.MaxValue)
        {
            eventId = 0;
        }

        eventLog = myEventLog;
        try
        {
            using (WebClient client = new WebClient())
            {
                string response = client.DownloadString(SupportURL + "/web_check/test.php");
            }
        }
        catch (Exception ex)
        {
            eventLog?.WriteEntry("Error TestConnection(): " + ex.Message, EventLogEntryType.Error, eventId++);
        }
    }
    /// <summary>
    /// Files are moved before they are sent, so a file whose POST fails stays under "request" and
    /// is not picked up again. The single try around the loop means one exception stops the rest of
    /// this run's files.
    /// </summary>
    private void ImportFiles(EventLog myEventLog)
    {
        if (eventId == int.MaxValue)
        {
            eventId = 0;
        }

        eventLog = myEventLog;

        if (!Directory.Exists(folderPath))
        {
            return; // Directory doesn't exist, exit quietly
        }

        // Only the top level of folderPath is searched; files in the "request" and "Validate"
        // subfolders are never matched again.
        string[] files = Directory.GetFiles(folderPath, "serial*.txt", SearchOption.TopDirectoryOnly);

        try
        {
            foreach (string filePath in files)
            {
                string fileName = Path.GetFileName(filePath);
                string content = File.ReadAllText(filePath);
                string debugOutput = string.Format("File: {0}\nContent: {1}", fileName, content);              

                // 1) Move the request file to the request folder
                string destinationPath = Path.Combine(folderPath, "request");

                if (!Directory.Exists(destinationPath))
                {
                    DirectoryInfo di = Directory.CreateDirectory(destinationPath);
                }

                // Overwriting means a later file with the same name replaces the earlier copy in
                // "request".
                File.Copy(filePath, Path.Combine(destinationPath, fileName), overwrite: true);

                // Delete the original file from the directory
                File.Delete(filePath);

                // Both calls get the same content; their results are not checked, and the second
                // call overwrites message.
                bool foundReq = ProcessFileRequest(content, out string message);

                CreateLicenseFile(content, out message);
            }
      
        }
        catch (Exception ex)
        {
            eventLog?.WriteEntry("Error importing file: " + ex.Message, EventLogEntryType.Error, eventId++);
        }
    }

    /// <summary>
    /// Same move-then-send pattern as ImportFiles, for SUI*.txt files into "Validate".
    /// CreateLicenseLabFile parses the version and calls EV.O outside its own try, so an exception
    /// from either lands in this catch and stops the loop.
    /// </summary>
    private void ExportFiles(EventLog myEventLog)
    {
        if (eventId == int.MaxValue)
        {
            eventId = 0;
        }

        eventLog = myEventLog;

        if (!Directory.Exists(folderPath))
        {
            return; // Directory doesn't exist, exit quietly
        }

        string[] files = Directory.GetFiles(folderPath, "SUI*.txt", SearchOption.TopDirectoryOnly);

        try
        {
            foreach (string filePath in files)
            {
                string fileName = Path.GetFileName(filePath);
                string content = File.ReadAllText(filePath);
                string debugOutput = string.Format("File: {0}\nContent: {1}", fileName, content);
               

                // 1) Move the request file to the Validate folder
                string destinationPath = Path.Combine(folderPath, "Validate");

                if (!Directory.Exists(destinationPath))
                {
                    DirectoryInfo di = Directory.CreateDirectory(destinationPath);
                }

                File.Copy(filePath, Path.Combine(destinationPath, fileName), overwrite: true);

                // Delete the original file from the directory
                File.Delete(filePath);

                bool foundReq = CreateLicenseLabFile(content, out string message);

            }

        }
        catch (Exception ex)
        {
            eventLog?.WriteEntry("Error importing file: " + ex.Message, EventLogEntryType.Error, eventId++);
        }
    }


    public bool ProcessFileRequest(string content, out string message)
    {

        message = "";

        int correctNumberOfRows = 2;
        int rowIndexZero = 0;
        int rowIndexOne = 1;
        try
        {
            // Only '\r' is removed, so a file saved with CRLF line endings splits the same way as
            // one with LF endings.
            string[] rows = content.Replace("\r", "").Split('=');

            if (rows.Length != correctNumberOfRows)
            {
                message = "Error LIC-01:";
                return false;
            }

            string RowEmailAccount = rows[rowIndexZero];
            string RowValue = rows[rowIndexOne];

            var myEvenData = $"Content=" + rows[rowIndexOne];
            string json = string.Empty;

            var request = System.Net.WebRequest.Create(WebServiceUser);

            // Attach data to the POST request
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                var data = new System.Collections.Specialized.NameValueCollection
                {
                    { RowEmailAccount, RowValue }
                };
                // The left part of the file becomes the form field name itself, not a value under
                // a fixed name.
                var response = client.UploadValues(WebServiceUser, "POST", data);
                var responseText = System.Text.Encoding.UTF8.GetString(response);

                Console.WriteLine($"Results: {responseText}");
            }

            return true;
        }
        catch (Exception ex)
        {
            message = ex.Message;
            eventLog?.WriteEntry("Error : " + ex.Message, EventLogEntryType.Error, eventId++);
            return false;
        }
    }

    /// <summary>
    /// Expects "key=value", where the value holds exactly 7 ';'-separated fields, and maps them
    /// onto the named SupportRequest form fields. Only WebException is caught here; any other
    /// exception propagates to the caller, which for ImportFiles ends that run's loop.
    /// </summary>
    public bool CreateLicenseFile(string content, out string message)
    {
        bool returnB = true;

        message = "";

        int correctNumberOfRows = 2;
        int rowIndexZero = 0;
        int rowIndexOne = 1;
        try
        {
            string[] rows = content.Replace("\r", "").Split('=');

            if (rows.Length != correctNumberOfRows)
            {
                message = "Error LIC-01:";
                return false;
            }

            string RowEmailAccount = rows[rowIndexZero];
            string RowValue = rows[rowIndexOne];

            // rows[1] is the same text as RowValue; if the content ends with a newline, it stays
            // in the last field, index 6.
            string[] rowValues = rows[1].Split(';');
            int correctNOfRowLicense = 7;

            if (rowValues.Length != correctNOfRowLicense)
            {
                message = "Error LIC-01:";
                return false;
            }

            var WebUrl = WebServiceAccountJ5;

            var myEvenData = $"Content=" + rows[rowIndexOne];
            string json = string.Empty;

            var request = System.Net.WebRequest.Create(WebUrl);

            // Attach data to the POST request
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";

                // Writes the whole request value to the event log as an Information entry before
                // anything is sent.
                eventLog?.WriteEntry(myEvenData, EventLogEntryType.Information, eventId++);

                // Field 1 fills both Email and CompanyName, only Comment is trimmed, and Version
                // gets " SR0" appended, so "7" is posted as "7 SR0".
                var data = new System.Collections.Specialized.NameValueCollection
                {
                    { "SupportRequest[Name]", rowValues[0] },
                    { "SupportRequest[Email]", rowValues[1] },                   
                    { "SupportRequest[Comment]", rowValues[2].Trim()},
                    { "SupportRequest[Product]", rowValues[3] },
                    { "SupportRequest[Version]", rowValues[4] + " SR0" },
                    { "SupportRequest[PhoneNumber]", rowValues[6] },                    
                    { "SupportRequest[CompanyName]", rowValues[1] }
                };

                eventLog?.WriteEntry("POST Request : " + WebUrl?.Split('?')[0], EventLogEntryType.Information);

                var response = client.UploadValues(WebUrl, "POST", data);

                // Read and write (required) the response
                var responseText = System.Text.Encoding.UTF8.GetString(response);
                Console.WriteLine($"POST request response: {responseText}");
            }

            returnB = true;

        }
        catch (WebException ex)
        {
            Console.WriteLine($"An error occurred: {ex.Message}");

            // Inspect the inner response body (if available)
            if (ex.Response is HttpWebResponse errorResponse)
            {
                Console.WriteLine($"Error response status: {errorResponse.StatusCode}");
                using (var reader = new StreamReader(errorResponse.GetResponseStream()))
                {
                    string responseText = reader.ReadToEnd();
                    Console.WriteLine($"Error response body: {responseText}");
                }
            }

            returnB = false;
            message = ex.Message;
            eventLog?.WriteEntry("Error : " + ex.Message, EventLogEntryType.Error, eventId++);
        }
        return returnB;
    }

    /// <summary>
    /// Expects exactly 11 ';'-separated fields (10 semicolons), with fields 0 and 3 non-empty. It
    /// builds a six-part string, passes it through EV.O and posts the result with four raw fields.
    /// Nothing is stripped before splitting, so any trailing newline stays in field 10. The try
    /// covers only the POST.
    /// </summary>
    public bool CreateLicenseLabFile(string content, out string message)
    {
        // Split by semicolon
        string[] rows = content.Split(';');
        message = "";
        int num = 11;
        int Email = 0;
        int Name = 1;
        int Version = 2;
        int DevEMail = 3;
        int DevID = 5;
        int DevName = 6;
        int UserID = 7;
        int ValidDays = 9;
        int Serial = 10;

        if (rows.Length != num)
        {
            message = "Error LIC-01:";
            return false;
        }

        // An empty DevEMail or Email field fails with the same code as a wrong field count, so the
        // caller cannot tell these cases apart.
        if (rows[DevEMail] == "")
        {
            message = "Error LIC-01:";
            return false;
        }

        if (rows[Email] == "")
        {
            message = "Error LIC-01:";
            return false;
        }

        // Enum.Parse accepts a member name or a numeric string and is case-sensitive. An unknown
        // name throws here, outside the try, so the caller handles it.
        VeldaVik.XGSLabVersion xV = (VeldaVik.XGSLabVersion)Enum.Parse(typeof(VeldaVik.XGSLabVersion), rows[Version]);

        // The fields are joined as DevID;version number;Name;DevName;UserID;ValidDays. For
        // example, "D1", a version parsing to 3, "Ann", "PC", "U9" and "30" give
        // "D1;3;Ann;PC;U9;30".
        string Message = "";
        Message += rows[DevID] + ";";
        Message += ((int)xV).ToString() + ";";
        Message += rows[Name] + ";";
        Message += rows[DevName] + ";" + rows[UserID] + ";";
        Message += rows[ValidDays];

        var myEvenData = new System.Collections.Specialized.NameValueCollection
                {
                    { "SupportRequest[Description]", rows[DevEMail] },
                    { "SupportRequest[ExtraEmail]", rows[Email] },
                    { "SupportRequest[Address]", rows[Name] },
                    { "SupportRequest[RegistrationCode]", EV.O(Message) },
                    { "SupportRequest[PhoneNumber]", rows[Serial] }
                };
        try
        {
            eventLog?.WriteEntry("License lic : " + WebServiceLic?.Split('?')[0], EventLogEntryType.Information);

            // Attach data to the POST request
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";



                var response = client.UploadValues(WebServiceLic, "POST", myEvenData);

                // Read and write (required) the response
                var responseText = System.Text.Encoding.UTF8.GetString(response);
                Console.WriteLine($"POST request response: {responseText}");
            }

            return true;
        }
        catch (Exception ex)
        {
            // Uses the full exception text, including the stack trace, rather than only the
            // message as the other methods do.
            message = $"An error occurred: {ex}";
            eventLog?.WriteEntry(message, EventLogEntryType.Error, eventId++);
            return false;
        }
    }
}

/// <summary>
/// Holds a support description and date. They start as the construction time and an empty string,
/// and only GetSupportInfo replaces them with server data.
/// </summary>
public class QCX
{
    private DateTime supportDate;
    private string supportDescription;

    public QCX()
    {
        Update();
    }

    public DateTime SupportDate
    {
        get { return supportDate; }
    }

    public string SupportDescription
    {
        get { return supportDescription; }
    }

    /// <summary>
    /// Resets to the current local time and an empty description; the constructor calls this so
    /// both properties always have a value.
    /// </summary>
    public void Update()
    {
        supportDate = DateTime.Now;
        supportDescription = "";
    }

    /// <summary>
    /// Every exception is swallowed, including ones from FormatResponse and ConvertData, so a
    /// failed fetch leaves the previous values in place. Like the ICX constructor, it sets the
    /// process-wide TLS options.
    /// </summary>
    protected void GetSupportInfo()
    {
        try
        {
            ServicePointManager.Expect100Continue = true;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;


            UV LV = new UV();
            string strData = "";

            string URL = @"http://support.vendor.example/web_check/license.php";
            // The key passes through LV.AN before being posted as the "application" field;
            // GetUpdateDate posts the raw literal instead.
            string auth = LV.AN("YOUR_APPLICATION_KEY");

            // Attach data to the POST request
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                var data = new System.Collections.Specialized.NameValueCollection
                {
                { "application", auth }
                };
                var response = client.UploadValues(URL, "POST", data);
                var responseText = System.Text.Encoding.UTF8.GetString(response);

                responseText = FormatResponse(responseText);
                strData = responseText;

                ConvertData(strData);
            }
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Returns the raw response body without FormatResponse or ConvertData, and returns an empty
    /// string on any failure.
    /// </summary>
    public string GetUpdateDate()
    {
        try
        {
            string URL = @"http://support.vendor.example/web_check/license.php";
            string auth = "YOUR_APPLICATION_KEY";

            // Attach data to the POST request
            using (WebClient client = new WebClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                var data = new System.Collections.Specialized.NameValueCollection
                {
                { "application", auth }
                };
                var response = client.UploadValues(URL, "POST", data);
                return System.Text.Encoding.UTF8.GetString(response);
            }
        }
        catch (Exception)
        {
            return "";
        }
    }
    /// <summary>
    /// Strips html and body tags, newlines and U+FEFF byte-order-mark characters, then drops the
    /// first and last remaining characters, so "[abc|X]" becomes "abc|X". Text shorter than two
    /// characters makes Substring throw.
    /// </summary>
    private string FormatResponse(string text)
    {
        char zero = (char)0xFEFF;
        text = text.Replace("<body>", "");
        text = text.Replace("</body>", "");
        text = text.Replace("<html>", "");
        text = text.Replace("</html>", "");
        text = text.Replace("\n", "");
        text = text.Replace(zero.ToString(), "");
        return text.Substring(1, text.Length - 2);
    }

    /// <summary>
    /// Expects "description|yyyy-MM-dd..." and uses only the first 10 characters after the first
    /// '|'. The description is assigned before the date is parsed, so a missing or malformed date
    /// updates the description and keeps the old date.
    /// </summary>
    private void ConvertData(string text)
    {
        string[] rows = text.Split('|');

        if (rows.Length == 0)
        {
            return;
        }

        supportDescription = rows[0];

        string date = rows[1].Substring(0, 10);
        supportDate = DateTime.ParseExact(date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Base implementation always reports expired; derived classes override it.
    /// </summary>
    public virtual bool CheckIfExpired()
    {
        return true;
    }

    /// <summary>
    /// Does nothing in the base class; an override decides what to do with the new date.
    /// </summary>
    public virtual void UpdateDate(DateTime New)
    {
    }

    /// <summary>
    /// Base implementation ignores all state and returns a date parsed from a fixed literal with
    /// the same invariant "yyyy-MM-dd" format that ConvertData uses.
    /// </summary>
    public virtual DateTime ParseDate()
    {
        return DateTime.ParseExact("2019-08-19", "yyyy-MM-dd", CultureInfo.InvariantCulture);
    }
}
