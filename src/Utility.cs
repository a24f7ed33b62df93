/*
 * Shared application state and helpers: config store, language lookup, colour picking, version
 * text, tip display, port logging and a byte checksum.
 */
using System;





using SharpExModule.Types;





namespace VelbeVex

{
	public static class Utility

	{

		

		public static bool _Debug=false;



		public static MainForm _MainForm;





		



		public static readonly string _AppPath=System.Windows.Forms.Application.StartupPath+"\\";



		public static readonly SharpExModule.Ex_Config _Config=new SharpExModule.Ex_Config();



		/// <summary>
		/// Set by SetLang; RLang reads entries from the Language section of this file.
		/// </summary>
		private static string _LangPath=_AppPath+"Chinese.lan";



		public static void SetLang(bool isEn=false) {

			_LangPath=_AppPath+(isEn?"English.lan":"Chinese.lan");
		}



		public static string RLang(uint id,string defaultValue="") {

			return _Config.ReadText(id.ToString(),defaultValue,"Language",_LangPath);

		}



		public static System.Drawing.Color SetColorBox(System.Drawing.Color value) {



			System.Windows.Forms.ColorDialog cd=new System.Windows.Forms.ColorDialog();



			cd.AllowFullOpen = true;

			cd.FullOpen = true;

			cd.ShowHelp = false;

			cd.Color = value;

			// Cancel keeps the colour passed in.
			var ret= (cd.ShowDialog()==System.Windows.Forms.DialogResult.Cancel?value:cd.Color);

			cd.Dispose();

			return ret;

		}



		public static string GetVersion() {

			string[] vals=System.Windows.Forms.Application.ProductVersion.Split('.');

			if (vals.Length<2) return System.Windows.Forms.Application.ProductVersion;



			return vals[0]+"."+vals[1];

		}



		public static void ShowTips(string tips,int time=2,bool close=true) {

			TipsForm.ShowBox(tips,time,close,Utility._MainForm);

		}



		/// <summary>
		/// Null or empty messages write nothing; otherwise passes EasyWriteLog a line with device
		/// id, RX/TX tag and space-separated hex, plus a millisecond time format.
		/// </summary>
		public static void WritePortLog(int devid,byte[] msg,bool isRx=false) {

			if (msg==null) return;

			if (msg.Length<1) return;

			string path=_AppPath+"Debug.log";

			string line="[DEV"+devid+"] "+ (isRx?"[RX] ":"[TX] ")+ CHexadecimal.FormatHexText(CHexadecimal.byteArrayToHex(msg)," ");

			SharpExModule.FileEx.EasyWriteLog(path,line,"yyyy-MM-dd HH:mm:ss.fff");

		}

		public static string SumVal(byte[] values) {



			int count=0;

			for (int i=0;i<values.Length;i++) {

				count+=values[i];

			}

			// 1+~count equals -count, the two's complement of the sum; for bytes 1 and 2 it is -3,
			// and hex characters 6–7 of its byte text are returned.
			count=1+(~count);



			return CHexadecimal.byteArrayToHex(CByte.ToBytes(count)).Substring(6,2);



		}



	}


}
