using System;
using System.Configuration;
using CalreVia;
using CalreVia.localhost;
namespace Midania.BusinessLogic
{
    /// <summary>
    /// This class servers as a wrapper implementing the INativeToHTMLConverter interface for SLT
    /// </summary>
    public class HTMLConverter : INativeToHTMLConverter
    {
        /// <summary>
        /// Returns null on success, "UnrecognizedFormat" when the service result is 4, and
        /// "FilePermissionError" for any other non-zero result. Exceptions from the service call
        /// reach the caller.
        /// </summary>
        public string Convert(string inputNativeFilePath, string outputHTMLFilePath)
        {
            uint ret = 0;
            stringData inputUrl = new stringData();
            inputUrl.str = inputNativeFilePath;
            stringData ouputUrl = new stringData();
            ouputUrl.str = outputHTMLFilePath;
            string outputOptions = "html";
            IOSpec inputDocument = new IOSpec();
            IOSpec outputHTMLDocument = new IOSpec();
            // Set up an input/output IOSpec and assign the previously created strings that contain paths

            inputDocument.specType = "path";
            inputDocument.spec = inputUrl;
            inputDocument.spec.base64 = false;
            outputHTMLDocument.specType = "path";
            outputHTMLDocument.spec = ouputUrl;
            outputHTMLDocument.spec.base64 = false;

            // An empty array sends no extra options, so only the "html" output id applies.
            Option[] outputOptionsArray = new Option[0];
            stringData xslStyle;
            IOSpec[] resultDocs;

            transform transformService = new transform();

            string ipAdd = ConfigurationSettings.AppSettings["IP"];
            string Port = ConfigurationSettings.AppSettings["Port"];
            transformService.Url = "http://" + ipAdd + ":" + Port + "/transform";

            string FilePermissionErrorCode = "FilePermissionError";
            string UnSupportedFileCode = "UnrecognizedFormat";
            #region Transformation process
            // The returned xslStyle and resultDocs are ignored; only the numeric result decides
            // the outcome.
            try
            {//This method takes a sequence of inputDocuments(uses only one here), outputs them into outputHTMLDocument based on the outputOptions and an empty XSL stylesheet.
                // The method also takes an array of non-standard Output options. The xslStyle and resultDocs are returned as out parameters.
                ret = transformService.Transform(inputDocument, outputHTMLDocument, outputOptions, "", outputOptionsArray, out xslStyle, out resultDocs);
                // Check the return value to see if the transformation was successful
                if (ret.ToString() == "4")
                    return UnSupportedFileCode;
                else if (ret.ToString() == "0")
                    return null;
                else
                    return FilePermissionErrorCode;
            }
            catch (Exception e)
            { // Exceptions thrown from web services are caught here
                throw e;
            }
            #endregion



        }
    }
}
