// Stand-in for the CAD application's test utility (IUtility), working on the application's open
// documents. The renderer is not rebuilt: an image is a blank placeholder file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using TESTSERVERLib;

namespace TestServer
{
	public class UtilityServer : IUtility
	{
		private readonly Application application;

		internal UtilityServer(Application application)
		{
			this.application = application;
		}

		public void SaveDocumentsToFile(string fileNameWithoutExtension, string requestXmlString)
		{
			this.Serve();
			foreach (KeyValuePair<string, string> document in this.application.Documents)
			{
				File.WriteAllText(fileNameWithoutExtension + "_" + document.Key, document.Value);
			}
		}

		public void SaveImageToFile(string prefix, string suffix, int width, int height, out Array strImageFiles)
		{
			this.Serve();
			strImageFiles = this.SaveImages(prefix, suffix);
		}

		public void SaveImageToFileWithRayTracing(string prefix, string suffix, out Array strImageFiles)
		{
			this.Serve();
			strImageFiles = this.SaveImages(prefix, suffix);
		}

		public void GetDisplayList(string strDocDisplayName, string strDocType, bool bFormatData, out string strDisplayListXmlString)
		{
			this.Serve();
			string content;
			if (!this.application.Documents.TryGetValue(strDocDisplayName, out content))
			{
				throw new ArgumentException("No open document is named " + strDocDisplayName);
			}
			XElement displayList = new XElement("DisplayList", new XAttribute("Document", strDocDisplayName), new XAttribute("Type", strDocType), content.Split('\n').Select(line => new XElement("Entity", line)));
			strDisplayListXmlString = displayList.ToString(bFormatData ? SaveOptions.None : SaveOptions.DisableFormatting);
		}

		public void ShowVBAIDE(bool bVisible)
		{
			this.Serve();
			this.application.VBAIDEVisible = bVisible;
		}

		public void OnIdle(int lCount)
		{
			this.Serve();
			this.application.TestManager.Idle();
		}

		public void MCADAssertsUpdate(bool bEnable)
		{
			this.Serve();
			this.application.AssertsEnabled = bEnable;
		}

		public void InitializeVBA()
		{
			this.Serve();
			this.application.VBAInitialized = true;
		}

		public void TerminateVBA()
		{
			this.Serve();
			this.application.VBAInitialized = false;
		}

		public void BatchCompareChecksums(Array strBaselineChecksums, Array strCompareChecksums, Array settings, out Array iErrorIndexes, out Array strDiffs)
		{
			this.Serve();
			string ignore = string.Join(";", settings.Cast<object>());
			List<int> errorIndexes = new List<int>();
			List<string> diffs = new List<string>();
			for (int i = 0; i < strBaselineChecksums.Length; i++)
			{
				string diff;
				if (!TestManagerServer.CompareChecksums((string)strBaselineChecksums.GetValue(i), (string)strCompareChecksums.GetValue(i), ignore, out diff))
				{
					errorIndexes.Add(i);
					diffs.Add(diff);
				}
			}
			iErrorIndexes = errorIndexes.ToArray();
			strDiffs = diffs.ToArray();
		}

		public void CalculateChecksum(bool bVerbose, bool bIncludeSurfaceBody, bool bChecksumScanLevelTop, out string strChecksum)
		{
			this.Serve();
			using (MD5 md5 = MD5.Create())
			{
				strChecksum = string.Join(";", this.application.Documents.Select(document => document.Key + "=" + BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(document.Value))).Replace("-", "")));
			}
		}

		public void ValidateXml(string strBaselineXml, string strCompareXml, string strSchemaFile, string strReportTemplateFile, string strReportFile, out bool bSame)
		{
			this.Serve();
			bSame = XNode.DeepEquals(XDocument.Load(strBaselineXml), XDocument.Load(strCompareXml));
			File.WriteAllText(strReportFile, strCompareXml + (bSame ? " is the same as " : " differs from ") + strBaselineXml);
		}

		private string[] SaveImages(string prefix, string suffix)
		{
			string[] files = this.application.Documents.Keys.Select(name => prefix + name + suffix).ToArray();
			foreach (string file in files)
			{
				File.WriteAllBytes(file, new byte[0]);
			}
			return files;
		}

		private void Serve([CallerMemberName] string call = null)
		{
			this.application.Serve(call);
		}
	}
}
