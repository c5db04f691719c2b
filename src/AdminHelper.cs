using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net.NetworkInformation;
using DHI.DHIfl;
using System.Management;
using System.Text.RegularExpressions;
using System.Resources;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace rexsvcadmin
{

   /// <summary>
   /// Helper class for the RemoteExecutionServiceConfigurator.
   /// It contains method for retrieving path to the predefined configuration files used by the RemoteExecutionServiceConfigurator.
   /// The method <see cref="checkConfigurationFiles()"/> can also check whether these files have been created and
   /// create them by using correspondent predefined XML strings if they are awailable in the system.
   /// </summary>
   class AdminHelper
   {
      public const string APPLICATIONSERVICENAME = "dhiappsvc";
      public const string DATASERVICENAME = "dhidatasvc";
      public const string FEATURESERVICENAME = "dhifeaturesvc";

      //file to store configuration for the Application service
      private const string XMLAPPLICATIONSERVICEFILENAME = "dhiappsvc.xml";

      //file to configure application tier
      private const string XMLAPPLICATIONTIERFILENAME = "applicationtier.xml";

      //log file for the application service
      private const string APPLICATIONSERVICELOG = "appsvc.log";

      //file to store configuration for Feature service
      private const string XMLFEATURESERVICEFILENAME = "dhifeaturesvc.xml";

      //file to store configuration for the Application tier of the Feature service
      private const string XMLFEATURETIERFILENAME = "featuretier.xml";

      //log file for the feature service
      private const string FEATURESERVICELOG = "featuresvc.log";

      //file to store configuration for the data service
      private const string XMLDATASERVICEFILENAME = "dhidatasvc.xml";

      //file to configure data tier
      private const string XMLDATATIERFILENAME = "datatier.xml";

      //log file for the data service
      private const string DATASERVICELOG = "datasvc.log";

      //file to store hosts
      private const string XMLHOSTSFILENAME = "hosts.xml";

      //file to store the path to the user manual
      private const string MANUALFILENAME = @"DHI Remote Simulation\Manuals\RemoteSimulationUser.pdf";

      //path to the configuraion folder relative to the commonApplicationData folder
      private static string DataSubdirectoryPath;

      /// <summary>
      /// Set up DataSubdirectoryPath
      /// </summary>
      static AdminHelper()
      {
         // set default data directory
         DataSubdirectoryPath = "Remote Simulation";
         // If the root key cannot be read, the relative "Remote Simulation" default is kept, so
         // every path still resolves under CommonApplicationData.
         try
         {
            // override default data directory
            string rootKey = DHIRegistry.GetRootKey();
            // The root key becomes the leading folder, e.g. "X" gives "X\Remote Simulation" below
            // CommonApplicationData.
            DataSubdirectoryPath = Path.Combine(rootKey, DataSubdirectoryPath);

         }
         catch (Exception) { }
      }

      /// <summary>
      /// Returns path to the XML file whith configuration of the Application service
      /// </summary>
      public static string getApplicationServiceFilename()
      {
         return getCommonConfigurationFilePath(XMLAPPLICATIONSERVICEFILENAME);
      }

      /// <summary>
      /// Returns path to the XML file whith configuration of the application tier
      /// </summary>
      public static string getApplicationTierFilename()
      {
         return getCommonConfigurationFilePath(XMLAPPLICATIONTIERFILENAME);
      }


      public static string getApplicationServiceLogFilename()
      {
         return getCommonConfigurationFilePath(APPLICATIONSERVICELOG);
      }

      /// <summary>
      /// Returns path to the XML file whith configuration of the Feature service
      /// </summary>
      public static string getFeatureServiceFilename()
      {
         return getCommonConfigurationFilePath(XMLFEATURESERVICEFILENAME);
      }

      /// <summary>
      /// Returns path to the XML file whith configuration of the application tier for feature simulations
      /// </summary>
      public static string getFeatureTierFilename()
      {
         return getCommonConfigurationFilePath(XMLFEATURETIERFILENAME);
      }

      public static string getFeatureServiceLogFilename()
      {
         return getCommonConfigurationFilePath(FEATURESERVICELOG);
      }

      /// <summary>
      /// Returns path to foled with configuration files
      /// </summary>
      public static string getCommonConfigurationFolderPath()
      {
         return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), DataSubdirectoryPath);
      }

      /// <summary>
      /// Returns path to the XML file whith configuration of the Data service
      /// </summary>
      public static string getDataServiceFilename()
      {
         return getCommonConfigurationFilePath(XMLDATASERVICEFILENAME);
      }

      /// <summary>
      /// Returns path to the XML file whith configuration of the data tier
      /// </summary>
      public static string getDataTierFilename()
      {
         return getCommonConfigurationFilePath(XMLDATATIERFILENAME);
      }

      public static string getDataServiceLogFilename()
      {
         return getCommonConfigurationFilePath(DATASERVICELOG);
      }

      /// <summary>
      /// Returns path to the XML file whith hosts
      /// </summary>
      public static string getHostsFilename()
      {
         return getCommonConfigurationFilePath(XMLHOSTSFILENAME);
      }

      /// <summary>
      /// Returns path to the user manual in PDF format
      /// </summary>
      public static string getManualFilePath()
      {
         // The manual path is relative to the installation root, not to the configuration folder.
         return Path.Combine(DHIConfigFiles.GetInstallationRoot(), MANUALFILENAME);
      }

      /// <summary>
      /// Open the PDF-manual in appropriet viewer
      /// </summary>
      public static void openManualFile()
      {
         string manualPath = getManualFilePath();
         
         // Check file exists
         if (File.Exists(manualPath))
         {
            // Opens the PDF with whatever program the shell associates with it. When the file is
            // missing, nothing happens and the user is not told.
            openInShell(manualPath);
         }
      }

      /// <summary>
      /// Opens a file or an address with the program the desktop associates with it. Mono on
      /// Linux does not hand a shell start on to xdg-open, so xdg-open is called directly there,
      /// with the backslashes of a Windows path turned into separators.
      /// </summary>
      public static void openInShell(string target)
      {
         if (Environment.OSVersion.Platform == PlatformID.Unix)
         {
            Process.Start(new ProcessStartInfo("xdg-open", "\"" + target.Replace('\\', '/') + "\"") { UseShellExecute = false });
         }
         else
         {
            Process.Start(target);
         }
      }

      /// <summary>
      /// Reads a configuration object from its XML file. DTDs are prohibited and no resolver is
      /// set, so the file cannot pull in external entities.
      /// </summary>
      public static T readXmlFile<T>(string filepath)
      {
         XmlSerializer serializer = new XmlSerializer(typeof(T));
         using (XmlReader reader = new XmlTextReader(filepath) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
         {
            return (T)serializer.Deserialize(reader);
         }
      }

      /// <summary>
      /// Writes a configuration object to its XML file. The configuration files that the main
      /// window keeps locked are unlocked for the write and relocked afterwards, even when the
      /// write fails; failures are shown, not thrown.
      /// </summary>
      public static void writeXmlFile<T>(RexSvcAdmin rexSvcAdmin, string filepath, T configuration)
      {
         try
         {
            rexSvcAdmin.unlockAllConfigurationFiles();
            try
            {
               using (XmlWriter writer = XmlWriter.Create(filepath, new XmlWriterSettings { Indent = true }))
               {
                  new XmlSerializer(typeof(T)).Serialize(writer, configuration);
               }
            }
            catch (Exception e)
            {
               MessageBox.Show(e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            rexSvcAdmin.lockAllConfigurationFiles();
         }
         catch
         {
            ResourceManager rm = new ResourceManager("rexsvcadmin.Properties.Resources", typeof(Program).Assembly);
            MessageBox.Show(rm.GetString("CouldNotSaveToXmlFile"), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
         }
      }

      /// <summary>
      /// Tells the user that a configuration file is missing, with its name and path.
      /// </summary>
      public static void showConfigurationFileCannotBeFound(string filepath)
      {
         ResourceManager rm = new ResourceManager("rexsvcadmin.Properties.Resources", typeof(Program).Assembly);
         string message = string.Format(rm.GetString("ConfigurationFileCannotBeFound"), Path.GetFileName(filepath), filepath);
         MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }

      /// <summary>
      /// Adds the problem to the message where the text box is empty, and moves the focus there.
      /// Returns false for an empty box.
      /// </summary>
      public static bool checkNotEmpty(TextBox textBox, string problem, ref string message)
      {
         if (textBox.Text.Equals(""))
         {
            message += "- " + problem + "\n";
            textBox.Focus();
            return false;
         }
         return true;
      }

      /// <summary>
      /// Creates file with the particular path and fills it with the value of the string specified in the recource manager.
      /// It also applies regexp.
      /// </summary>
      public static bool createFileFromResources(string filepath, ResourceManager resourceManager, string resourceName,
                                                  Regex substitute, MatchEvaluator evaluator)
      {

         //check if file exists
         if (!File.Exists(filepath))
         {
            //try to create new file with this filename
            try
            {
               // File.CreateText runs before the resource is read, so a missing resource or a
               // failed Replace leaves an empty or partial file behind. The next run then sees the
               // file as existing and never fills it.
               using (StreamWriter writer = File.CreateText(filepath))
               {
                  string str = resourceManager.GetString(resourceName);
                  str = substitute.Replace(str, evaluator);

                  writer.Write(str);
               }
            }
            catch
            {
               //could not create new file with such filename. probably the filepath is already opened by some programm or not allowed.
               MessageBox.Show(resourceManager.GetString("CouldNotSaveToXmlFile"),
                                   "Error",
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Hand);
            }

            // Returns true whenever the file was missing, even if writing failed and only the
            // error box was shown. False means the file already existed and was not touched.
            return true;
         }

         return false;
      }



      /// <summary>
      /// Returns path to the simple mpi application mpiexec.exe coming with Intel MPI library
      /// </summary>
      public static string getMpiExecFullPath()
      {
         string intelmpiroot = Environment.GetEnvironmentVariable("I_MPI_ROOT");

         // Returns null when the variable is unset or empty, and callers must handle that.
         if (string.IsNullOrEmpty(intelmpiroot))
         {
            return null;
         }

         // The launcher is expected under an architecture subfolder, e.g. I_MPI_ROOT=C:\mpi on a
         // 64-bit OS gives C:\mpi\em64t\bin\mpiexec.exe. Whether that file exists is not checked.
         return Path.Combine(intelmpiroot, Environment.Is64BitOperatingSystem ? "em64t" : "ia32", @"bin\mpiexec.exe");
      }

      public static void checkConfigurationFiles()
      {


         //get resources
         ResourceManager rm = new ResourceManager("rexsvcadmin.Properties.Resources", typeof(Program).Assembly);

         //test existence of working directory
         string serviceDir = System.IO.Directory.GetParent(getApplicationServiceFilename()).FullName;
         // The folder must exist before the files are created, since File.CreateText does not
         // create directories.
         if (!Directory.Exists(serviceDir))
         {
            Directory.CreateDirectory(serviceDir);
         }

         //notify user which of the configuration files have been created
         string messageFormat = rm.GetString("ConfigurationFileNotFoundAndCreateNewFile");
         string folderPath = getCommonConfigurationFolderPath();
         StringBuilder messageBuilder = new StringBuilder(1024);

         // Each service counts as missing if either of its two files is absent. The notice is
         // shown before any file is created, so it lists what the calls below will try to create,
         // not what was actually written.
         if (!File.Exists(getApplicationServiceFilename()) || !File.Exists(getApplicationTierFilename()))
         {
            appendFormattedMessage(messageBuilder, messageFormat, "Application Service", folderPath);
         }

         if (!File.Exists(getFeatureServiceFilename()) || !File.Exists(getFeatureTierFilename()))
         {
            appendFormattedMessage(messageBuilder, messageFormat, "Feature Service", folderPath);
         }

         if (!File.Exists(getDataServiceFilename()) || !File.Exists(getDataTierFilename()))
         {
            appendFormattedMessage(messageBuilder, messageFormat, "Data Service", folderPath);
         }

         if (!File.Exists(getHostsFilename()))
         {
            appendFormattedMessage(messageBuilder, messageFormat, "MPI adaptor", folderPath);
         }

         if (messageBuilder.Length > 0)
         {
            MessageBox.Show(messageBuilder.ToString(), "Notification", MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
         }

         //collect values substituted into the predefined configuration strings
         Dictionary<string, string> variables = new Dictionary<string, string>();

         IPGlobalProperties ipProperties = IPGlobalProperties.GetIPGlobalProperties();
         // The template gets a fully qualified name where a domain is set, e.g. "node1" plus
         // "corp.local" gives "node1.corp.local", and the bare host name otherwise.
         if (string.IsNullOrEmpty(ipProperties.DomainName))
         {
            variables.Add("HOSTNAME", ipProperties.HostName);
         }
         else
         {
            variables.Add("HOSTNAME", string.Format("{0}.{1}", ipProperties.HostName, ipProperties.DomainName));
         }

         string mpiExecPath = getMpiExecFullPath();
         // The key is added only when a path was found. Templates that use $(MPIEXEC) keep the
         // placeholder text otherwise.
         if (!string.IsNullOrEmpty(mpiExecPath))
         {
            variables.Add("MPIEXEC", mpiExecPath);
         }

         // These defaults (1 core, 1 logical processor, 0 GPUs) apply only where the detection
         // leaves the value unchanged. getCpuCount can still throw if WMI fails, because it has no
         // catch.
         int coresCount = 1;
         int logicalProcessorsCount = 1;
         int gpuCount = 0;
         getCpuCount(ref coresCount, ref logicalProcessorsCount);
         string installationRoot = DHIConfigFiles.GetInstallationRoot();
         gpuCount = getGpuCount();

         // Both the per-simulation and the total core counts start from the same detected number
         // of cores. The same holds for the GPU values below.
         variables.Add("NUMBER_OF_CORES_PER_SIMULATION", coresCount.ToString());
         variables.Add("NUMBER_OF_CORES", coresCount.ToString());
         variables.Add("NUMBER_OF_LOGICAL_PROCESSORS", logicalProcessorsCount.ToString());
         variables.Add("NUMBER_OF_GPU_PER_SIMULATION", gpuCount.ToString());
         variables.Add("NUMBER_OF_GPU", gpuCount.ToString());
         variables.Add("MIKEHOMEDIR", installationRoot);

         //create missing configuration files, replacing $(KEY) with the collected values
         DictionaryEvaluator evaluator = new DictionaryEvaluator(variables);
         // Matches "$(KEY)" and captures KEY as group 1, e.g. "$(HOSTNAME)" gives "HOSTNAME". A
         // key of at least one character up to the first ')' is required, so "$()" is left as it
         // is.
         Regex substitute = new Regex(@"\$\(([^\)]+)\)", RegexOptions.Compiled);

         // The resource names match the service name constants, while the tier and hosts templates
         // use literal resource names.
         createFileFromResources(getApplicationServiceFilename(), rm, APPLICATIONSERVICENAME, substitute, new MatchEvaluator(evaluator.evaluate));
         createFileFromResources(getApplicationTierFilename(), rm, "applicationtier", substitute, new MatchEvaluator(evaluator.evaluate));
         createFileFromResources(getFeatureServiceFilename(), rm, FEATURESERVICENAME, substitute, new MatchEvaluator(evaluator.evaluate));
         createFileFromResources(getFeatureTierFilename(), rm, "featuretier", substitute, new MatchEvaluator(evaluator.evaluate));
         createFileFromResources(getDataServiceFilename(), rm, DATASERVICENAME, substitute, new MatchEvaluator(evaluator.evaluate));
         createFileFromResources(getDataTierFilename(), rm, "datatier", substitute, new MatchEvaluator(evaluator.evaluate));
         createFileFromResources(getHostsFilename(), rm, "hosts", substitute, new MatchEvaluator(evaluator.evaluate));
      }

      /// <summary>
      /// Converts an object to a string.
      /// Examples:
      /// toString(null) = string.Empty
      /// toString("text") = "text"
      /// toString(5) = "5"
      /// </summary>
      public static string toString(Object o)
      {
         if (o != null)
         {
            return o.ToString();
         }

         return string.Empty;
      }


      /// <summary>
      /// Returns number of CUDA-supporting devices or 0 if an exception occurs in cudart.dll.
      /// nvcudart.dll is a driver-level library
      /// cudart.dll is our library that is part of mikezero installation
      /// </summary>
      public static int getGpuCount()
      {
         // Any exception, such as the CUDA runtime library being missing, counts as zero GPUs. So
         // does any CUDA error code.
         try
         {
            int deviceCount = 0;
            CudaError error = CudaRuntimeApi.cudaGetDeviceCount(ref deviceCount);
            if (error == CudaError.cudaSuccess)
            {
               return deviceCount;
            }
         }
         catch
         {
         }

         return 0;
      }

      /// <summary>
      /// Evaluate the number of cores and number of logical processors in the cpu
      /// </summary>
      public static void getCpuCount(ref int coresCount, ref int logicalProcessorsCount)
      {
         //the code searches cpu
         ManagementObjectSearcher searcher =
            new ManagementObjectSearcher("Select NumberOfCores from Win32_Processor");

         ManagementObjectCollection collection = searcher.Get();

         //for all properties take the information from the collection
         // Each processor socket is one row, and the machine's count is their sum, e.g. two
         // 8-core CPUs give 16. If the query returns no rows, the caller's value stays as it was.
         int coresSum = 0;
         foreach (ManagementObject propinfo in collection)
         {
            coresSum += int.Parse(propinfo["NumberOfCores"].ToString());
         }
         if (coresSum > 0)
         {
            coresCount = coresSum;
         }
   
         //take the information from the environment
         logicalProcessorsCount = Environment.ProcessorCount;
      }

      /// <summary>
      /// Returns path to the file in the common configration folder
      /// </summary>
      private static string getCommonConfigurationFilePath(string filename)
      {
         // Gives the same folder as getCommonConfigurationFolderPath with the file name appended.
         return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), Path.Combine(DataSubdirectoryPath, filename));
      }

      /// <summary>
      /// Modifies messageBuilder wth the messageFormat and formatValue and adds additional line to the message 
      /// </summary>
      private static void appendFormattedMessage(StringBuilder messageBuilder, string messageFormat, string formatValue, string additionalLine)
      {
         // Entries after the first are set apart by a blank line. The first entry has no leading
         // break.
         if (messageBuilder.Length > 0)
         {
            messageBuilder.AppendLine();
            messageBuilder.AppendLine();
         }
         messageBuilder.AppendFormat(messageFormat, formatValue);
         messageBuilder.AppendLine();
         messageBuilder.Append(additionalLine);
      }

   }

   /// <summary>
   /// This class is used for evaluating dictionary items met in string resources
   /// </summary>
   public class DictionaryEvaluator
   {
      Dictionary<string, string> _dictionary;

      /// <summary>
      /// Creates the evaluator and initializes the dictionary
      /// </summary>
      public DictionaryEvaluator(Dictionary<string, string> dictionary)
      {
         _dictionary = dictionary;
      }

      /// <summary>
      /// Searches value for the key in the dictionary and return that value. 
      /// Returns source string if the key is not found in the dictionary
      /// </summary>
      public string evaluate(Match match)
      {
         string key = match.Groups[1].Value;
         string value;
         // An unknown key yields the whole match unchanged, so a template placeholder without a
         // collected value, such as $(MPIEXEC) when Intel MPI is absent, stays literally in the
         // created file.
         return _dictionary.TryGetValue(key, out value) ? value : match.Value;
      }

   }
}
