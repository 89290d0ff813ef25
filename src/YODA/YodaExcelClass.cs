/*
 * Copies six template documents from the working directory into a target folder. MyPath returns
 * the DOC folder under the working directory and builds it through InitModel only when it is
 * missing. The class derives from CExcelDoc and adds no state.
 */
using System;
using System.IO;
using System.Windows.Forms;

using ELMERIA;
using SoltiLib;

namespace YODA
{
	public class YodaExcelClass : CExcelDoc
	{
		public static string InitModelDir(string DirPath)
		{
			string filenam = "";
			// With working directory C:\App and DirPath "Models", the folder becomes
			// C:\App\Models.
			DirPath = Environment.CurrentDirectory + "\\" + DirPath;

			try
			{
				// filenam tracks each step so the message names the folder or file that failed;
				// the first failure skips the remaining copies, and File.Copy throws when the
				// target exists, so an already filled folder stops at the first file.
				filenam = DirPath;
				Directory.CreateDirectory(DirPath);

				filenam = "excel2007.xlsx";
				System.IO.File.Copy("excel2007.xlsx",  DirPath + "\\" + filenam);

				filenam = "excel97.xls";
				System.IO.File.Copy("excel97.xls",  DirPath + "\\" + filenam);

				filenam = "word2007.docx";
				System.IO.File.Copy("word2007.docx",  DirPath + "\\" + filenam);

				filenam = "word97.doc";
				System.IO.File.Copy("word97.doc",  DirPath + "\\" + filenam);

				filenam = "mail.msg";
				System.IO.File.Copy("mail.msg",  DirPath + "\\" + filenam);

				filenam = "texte.txt";
				System.IO.File.Copy("texte.txt",  DirPath + "\\" + filenam);
			}
			catch
			{
				MessageBox.Show("Problème lors de la mise à jour de " + filenam);
			}

			return DirPath;
		}
		public static string InitModel(string DirPath)
		{
			string filenam = "";

			try
			{
				filenam = DirPath;
				Directory.CreateDirectory(DirPath);

				filenam = "excel2007.xlsx";
				System.IO.File.Copy("excel2007.xlsx",  DirPath + "\\" + filenam);

				filenam = "excel97.xls";
				System.IO.File.Copy("excel97.xls",  DirPath + "\\" + filenam);

				filenam = "word2007.docx";
				System.IO.File.Copy("word2007.docx",  DirPath + "\\" + filenam);

				filenam = "word97.doc";
				System.IO.File.Copy("word97.doc",  DirPath + "\\" + filenam);

				filenam = "mail.msg";
				System.IO.File.Copy("mail.msg",  DirPath + "\\" + filenam);

				filenam = "texte.txt";
				System.IO.File.Copy("texte.txt",  DirPath + "\\" + filenam);
			}
			catch
			{
				MessageBox.Show("Problème lors de la mise à jour de " + filenam);
			}

			return DirPath;
		}

		public static string MyPath()
		{
			string DocPath = Environment.CurrentDirectory + "\\DOC\\";

			// An existing folder is returned untouched, so missing templates inside it are not
			// restored.
			if (!Directory.Exists(DocPath)) DocPath = InitModel(DocPath);
			return DocPath;
		}

		public YodaExcelClass() : base()
		{
		}
	}
}
