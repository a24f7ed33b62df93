/*
 * Builds command packets from Intel HEX text. Data records are gathered into a buffer, and
 * SubBytes cuts that buffer into 138-byte packets, each led by an 8-byte header holding a running
 * address. GetNextCount sets the FF padding after each record. The last two rows are not packed;
 * the second-to-last may supply the update request, which is the only case that sets IsOk.
 */
using System;

using System.IO;


using System.Windows.Forms;

using System.Diagnostics;

using System.Collections.Generic;



using SharpExModule.Types;



namespace VelbeVex {
	public class PackInfo {

		/// <summary>
		/// Finished packets in file order; empty when the file is missing or has fewer than three
		/// rows.
		/// </summary>
		public List<byte[]> cmds=new List<byte[]>();

		private byte[] _UpdateReq=new byte[0];

		private 		bool _IsOk=false;

		public bool IsOk{
			get{return _IsOk;}
			private set{_IsOk=value;}
		}



		public PackInfo(string file=null) {

			if (!File.Exists(file)) return;



			var rows=File.ReadAllText(file).Trim().Split('\n');

			if (rows.Length<3) return;



			//源始的0000行提供不足时补之

			//以0404行分段，仅在分段时有效。使用FE 边界 

			int addlow=0x0000,addhigh=0x0000;

			bool isRealData=false;



			List<byte> cmd=new List<byte>();

			for (int i=0;i<rows.Length;i++) {

				if (i>=rows.Length-2) break;



				string str=rows[i].Replace("\r","");



				if (str.Length<11) continue;



				// Intel HEX fields: byte count at characters 1–2, address at 3–6, record type at
				// 7–8, data from 9.
				string code=str.Substring(7,2);



				if (code=="04") {

					//实际数据以FE作为终结

					if (str.Substring(11,2)=="FE") {

						// FE and FF segment records flush the buffer and force a new header; FE
						// restarts both addresses at 0, FF at 0x1000 and 0x11000.
						isRealData=true;



						//终结符前后可能出现连续的FF所以要放进单独的包

						//生成命令包。

						if (cmd.Count>0) cmds.Add(SubBytes(ref cmd));

						addlow=0x0000;

						addhigh=0x00000;



					}else 

					if (str.Substring(11,2)=="FF") {

						isRealData=true;



						if (cmd.Count>0) cmds.Add(SubBytes(ref cmd));

						addlow=0x1000;

						addhigh=0x11000;

					}

				}else

				if (code=="01") break;



				if (code=="00") {

					// The header is built by front inserts in reverse order, so it reads prefix,
					// addhigh, 0x80; it also goes in front of bytes left over from a flush.
					if (cmd.Count<1 | isRealData) {

						cmd.Insert(0,0x80);

						cmd.InsertRange(0,CByte.ToBytes(addhigh));

						cmd.InsertRange(0,new byte[]{0x23,0x86,0xA2});

						isRealData=false;

					}



					//判断长度，满128就发送，否则填充数到16字节并补上FF直至128

					if (cmd.Count-8<0x80) {

						string padding="";

						byte len=CHexadecimal.HexToByteArray(str.Substring(1,2))[0];

						// Pads to the address gap before the next record, e.g. 16 data bytes with
						// the next record 0x20 further on get 16 FF bytes; gaps under 1 or over
						// 0x80 use 16.
						int nextCount=GetNextCount(rows,i,addlow);



						if (nextCount<1|nextCount>0x80) nextCount=0x10;



						for (int ii=0;ii<nextCount-len;ii++){

							padding+="FF";

						}



						cmd.AddRange(CHexadecimal.HexToByteArray(str.Substring(9,len*2)+padding));

					}

					// At 128 payload bytes a packet is cut and the address steps by 0x80; any
					// excess stays in cmd for the next packet.
					if (cmd.Count-8>=0x80) {

						isRealData=true;

						cmds.Add(SubBytes(ref cmd));

						addhigh+=0x80;

					}

				}



			}



			if (cmd.Count>0) {

				var c=SubBytes(ref cmd);

				// Remainders that do not start with a header are dropped.
				if (c.Length>2&&c[0]==0x23&&c[1]==0x86) cmds.Add(c);

			}





			//获取UPDATEREQ

			if (rows.Length>3) {

				var str1=rows[rows.Length-3];

				var str2=rows[rows.Length-2];



				// The second-to-last row must be a 5-byte record at address 0x4000, and the row
				// before it must not start at 0x3FF0.
				if (str2.Length>=21&&str1.Length>7&&CByte.ToUshort(CHexadecimal.HexToByteArray(str1.Substring(3,4)))+0x10!=0x4000&&str2.Substring(0,7)==":054000") {

					_UpdateReq=CHexadecimal.HexToByteArray("00"+str2.Substring(9,10)+"00000000");

					// The check byte is taken while bytes 0, 8 and 9 are still zero, so it covers
					// only the five data bytes.
					_UpdateReq[8]=CHexadecimal.HexToByteArray(Bcc(_UpdateReq))[0];

					_UpdateReq[0]=0xFA;

					_UpdateReq[9]=0xF8;
					IsOk=true;

				}

			}

		}

		

		/// <summary>
		/// XORs all bytes, keeps hex characters 4–7 of the result's byte text, runs them through
		/// ConverVal and returns hex characters 2–3 of that.
		/// </summary>
		private string Bcc(byte[] values) {

			int count=0;

			for (int i=0;i<values.Length;i++) {

				count=count^values[i];

			}



			return CHexadecimal.byteArrayToHex(CByte.ToBytes(ConverVal(CByte.ToUshort(CHexadecimal.HexToByteArray(CHexadecimal.byteArrayToHex(CByte.ToBytes(count)).Substring(4,4)))))).Substring(2,2);

		}



		private ushort double2ushort(double value) {

			if (value>UInt16.MaxValue) return UInt16.MaxValue;

			if (value<UInt16.MinValue) return UInt16.MinValue;

			return (ushort)Character.ToInt32(value.ToString("0"),0);

		}

		/// <summary>
		/// Splits by 0xF0 into quotient and remainder (500 gives 2 and 20), keeps byte 1 of each,
		/// and recombines them as remainder plus quotient times 250.
		/// </summary>
		private ushort ConverVal(ushort value) {

			//拆分

			var m=double2ushort(value/0xF0);

			var n=double2ushort(value%0xF0);

			byte a=CByte.ToBytes(m)[1];

			byte b=CByte.ToBytes(n)[1];

			return double2ushort(b+a*250);

		}



		private bool isEndrow(string[] rows,int index) {

			if (rows==null) return false;

			if (rows.Length<=index) return false;

			string v=rows[index+1];

			if (v.Length<9) return false;

			return v.Substring(7,2)=="01";



		}

		//专用与HEX文件计算数据长度

		private int GetNextCount(string[] rows,int index,int count) {

			// Returns -1 unless the next row is a data record; otherwise the address gap, less
			// count when the current address is 0, e.g. next 0x1010 with count 0x1000 gives 0x10.
			if (rows==null) return -1;

			if (rows.Length<=index) return -1;

			string v2=rows[index+1];

			if (v2.Length<9) return -1;

			if (v2.Substring(7,2)!="00") return -1;



			int v1=CByte.ToUshort(CHexadecimal.HexToByteArray(rows[index].Substring(3,4)));

			int v=CByte.ToUshort(CHexadecimal.HexToByteArray(v2.Substring(3,4)));



			if (v1!=0) return v-v1;

			return v-v1-count;

		}



		/// <summary>
		/// Takes up to 0x88 bytes off the front of the caller's list, pads with FF to 0x88, then
		/// appends 0x24 and a SumVal byte, so the result is always 138 bytes.
		/// </summary>
		private byte[] SubBytes(ref List<byte> bytes) {

			int count=bytes.Count;



			List<byte> bys=new List<byte>();



			for (int i=0;i<count;i++)

			{

				if (i>=0x88) break;

				bys.Add(bytes[0]);

				bytes.RemoveAt(0);

			}



			while (bys.Count<0x88){

				bys.Add(0xFF);

			}

			SharpExModule.Debug.Debug.DebugOut(bys.Count);

			bys.Add(0x24);

			bys.Add(CHexadecimal.HexToByteArray(Utility.SumVal(bys.ToArray()))[0]);

			return bys.ToArray();

		}



		//不进入UPDATE模式，直接重启, 可用TOOLUP列表中的指令以 XX 32 XX XX XX 0D未混淆前的值，混淆后为XX A0 XX XX XX 0D

		//real 23 06 A0 F7 98 64 72 00 24 AE

		//test 23 06 A0 00 00 00 00 00 24 8E

		public byte[] ToStartUp() {

			return new byte[]{0x23,0x06,0xA0,0xF7,0x98,0x64,0x72,0x00,0x24,0xAE};

		}

		//清除全部文件配置

		public byte[] ToClearfs() {

			return new byte[]{0x23,0x06,0xA3,0x00,0x00,0x00,0x00,0x00,0x24,0x10};

		}

		//更新完成后由主串口MCU控制 2018-08-09

		//real 23 06 A4 F7 98 64 71 00 24 9F

		//test 23 06 A4 00 00 00 00 00 24 0F

		public byte[] ToEndUp() {

			return new byte[]{0x23,0x06,0xA4,0x00,0x00,0x00,0x00,0x00,0x24,0x0F};

		}



		//进入后会自行添加EXAP防止串口冲突

		public byte[] ToUpdateReq() {

			// Returns the stored array itself, which is empty unless IsOk is true.
			return _UpdateReq;

		}



	}


}
