/*
 * Decodes one measurement frame into scaled readings and stamps it with the local time; isOk marks
 * a frame long enough to decode.
 */
using System;


using System.Windows.Forms;


using System.Collections.Generic;



using SharpExModule.Types;



namespace VelbeVex {
	public class RealTimeData {



		public DateTime 	time{get;private set;}

		public double 		Cur{get;	set;}

		public double 		Vol{get;	set;}

		public double 		Wh{get;		set;}

		public double 		Ah{get;		set;}

		public double 		SetCur{get;	set;}

		public double 		SetVol{get;	set;}

		public double 		EndVal{get;	set;}

		public byte 		Prod{get;	set;}

		public bool			isOk{get;	private set;}

		public byte			Model{get;	set;}

		public double		TotalTime{get;	set;}
		
		private readonly Dictionary<byte,String>	_Models=new Dictionary<byte,String>();



		/// <summary>
		/// Frames under 19 bytes leave every reading at zero. Each reading is a two-byte field
		/// passed through ConverVal, then scaled: current by 1/100, voltage by 1/1000, Ah and Wh by
		/// 1/10 when byte 16's high nibble is below 0x20, else by 1/100.
		/// </summary>
		public RealTimeData(byte[] values) {

			_Models.Add(0x0A,"YPSDZ-0550");
			_Models.Add(0x0B,"YPSDZ-3010");
			if (values==null) return;

			if (values.Length<19) return;

			Model=values[1];

			Cur=ConverVal(CByte.ToUshort(new byte[]{values[2],values[3]}))/100d;

			Vol=ConverVal(CByte.ToUshort(new byte[]{values[4],values[5]}))/1000d;

			Ah=ConverVal(CByte.ToUshort(new byte[]{values[6],values[7]}))/((values[16]&0xF0)<0x20?10d:100d);

			Wh=ConverVal(CByte.ToUshort(new byte[]{values[8],values[9]}))/((values[16]&0xF0)<0x20?10d:100d);



			SetCur=ConverVal(CByte.ToUshort(new byte[]{values[10],values[11]}))/100d;

			SetVol=ConverVal(CByte.ToUshort(new byte[]{values[12],values[13]}))/100d;

			EndVal=ConverVal(CByte.ToUshort(new byte[]{values[14],values[15]}))/100d;

			TotalTime=SetVol*100*60+values[14];



			Prod=(byte)(values[16]&0x0F);

			time=DateTime.Now;

			isOk=true;

		}

		

		private ushort double2ushort(double value) {

			if (value>UInt16.MaxValue) return UInt16.MaxValue;

			if (value<UInt16.MinValue) return UInt16.MinValue;

			return (ushort)Character.ToInt32(value.ToString("0"),0);

		}

		/// <summary>
		/// Subtracts 16 times byte 0 of the value's bytes.
		/// </summary>
		public ushort ConverVal(ushort value) {

			byte[] values=CByte.ToBytes(value);

			return double2ushort(value-values[0]*16);

		}

		

		/// <summary>
		/// Keyed by Prod, the low nibble of byte 16; unknown codes give an empty string.
		/// </summary>
		public string GetModel() {

			if (_Models.ContainsKey(Prod)) return _Models[Prod];

			return "";

		}

	}


}
