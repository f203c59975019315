// Stand-in for the vendor's UniKey USB dongle library (Unikey.Net.dll): the protocol the program's wrapper calls.
// No UniKey dongle can be reached here: Find reports none (ERROR_NO_UNIKEY, no handles), and every call on a
// handle fails with the same error, as the real library does when no key is plugged in.
using Unikey.Net.ErrorHandler;

namespace Unikey.Net.Protocol
{
	public class UnikeyProtocol
	{
		private static long NoKey()
		{
			return ErrorCodeHandler.SetLastError(ErrorCodeHandler.ERROR_NO_UNIKEY);
		}

		public long UniKey_Find(out long[] pHandle, out long[] pHID, ref long dognum)
		{
			pHandle = new long[0];
			pHID = new long[0];
			dognum = 0;
			return NoKey();
		}

		public long UniKey_Lock(long pHandle)
		{
			return NoKey();
		}

		public long UniKey_UnLock(long pHandle)
		{
			return NoKey();
		}

		public long UniKey_User_Logon(long pHandle, ushort pPassword1, ushort pPassword2)
		{
			return NoKey();
		}

		public long UniKey_Vender_Logon(long pHandle, ushort pPassword1, ushort pPassword2, ushort pPassword3, ushort pPassword4)
		{
			return NoKey();
		}

		public long UniKey_Write_SoftID(long pHandle, long pSoftID)
		{
			return NoKey();
		}

		public long UniKey_Read_SoftID(long pHandle, ref long pSoftID)
		{
			return NoKey();
		}

		public long UniKey_Logoff(ref long pHandle)
		{
			return NoKey();
		}

		public long UniKey_Write_Memory(long pHandle, long pStartAddress, long pBufferLength, byte[] pBuffer)
		{
			return NoKey();
		}

		public long UniKey_Read_Memory(long pHandle, long pStartAddress, long pBufferLength, byte[] pBuffer)
		{
			return NoKey();
		}

		public long UniKey_Random(long pHandle, ref ushort pReturn1, ref ushort pReturn2, ref ushort pReturn3, ref ushort pReturn4)
		{
			return NoKey();
		}

		public long UniKey_Seed(long pHandle, long pSeed, ref ushort pReturn1, ref ushort pReturn2, ref ushort pReturn3, ref ushort pReturn4)
		{
			return NoKey();
		}

		public long UniKey_Set_Module(long pHandle, ushort pModule, ushort pValue, byte pDecrease)
		{
			return NoKey();
		}

		public long UniKey_Get_Module(long pHandle, ushort pModule, ref ushort pValue)
		{
			return NoKey();
		}

		public long UniKey_Check_Module(long pHandle, ushort pModule, ref ushort pValue, ref byte pDecrease)
		{
			return NoKey();
		}

		public long UniKey_Module_Decrase(long pHandle, ushort pModule)
		{
			return NoKey();
		}

		public long UniKey_Write_Arithmetic(long pHandle, ushort pStartAddress, char[] pBuffer)
		{
			return NoKey();
		}

		public long UniKey_Calculate1(long pHandle, long pStartAddress, long pModule, ref int pRegisterA, ref int pRegisterB, ref int pRegisterC, ref int pRegisterD)
		{
			return NoKey();
		}

		public long UniKey_Calculate2(long pHandle, long pStartAddress, long pSeed, ref int pRegisterA, ref int pRegisterB, ref int pRegisterC, ref int pRegisterD)
		{
			return NoKey();
		}

		public long UniKey_Calculate3(long pHandle, long pStartAddress, long pModule, ref int pRegisterA, ref int pRegisterB, ref int pRegisterC, ref int pRegisterD)
		{
			return NoKey();
		}

		public long UniKey_Generate_New_Password(long pHandle, long pSeed1, ref ushort pPassword1, ref ushort pPassword2, ref ushort pPassword3, ref ushort pPassword4)
		{
			return NoKey();
		}

		public long UniKey_Generate_Key(long pHandle, long pKeyNumber)
		{
			return NoKey();
		}

		public long UniKey_Generate_Key_Via_Seed(long pHandle, long pKeyNumber, long pSeed1, long pSeed2, long pSeed3, long pSeed4)
		{
			return NoKey();
		}

		public long UniKey_Encrypt(long pHandle, long pBufferLength, long pKeyNumber, byte[] pBuffer)
		{
			return NoKey();
		}

		public long UniKey_Decrypt(long pHandle, long pBufferLength, long pKeyNumber, byte[] pBuffer)
		{
			return NoKey();
		}

		public long UniKey_MD5(long pHandle, long pBufferLength, char[] pBuffer)
		{
			return NoKey();
		}

		public long UniKey_Write_UpdateTag(long pHandle, long pUpdateTag)
		{
			return NoKey();
		}

		public long UniKey_Read_UpdateTag(long pHandle, ref long pUpdateTag)
		{
			return NoKey();
		}

		public long UniKey_Set_Time(long pHandle, long pYear, long pMonth, ushort pDay, ushort pHour, ushort pMinute, ushort pSecond)
		{
			return NoKey();
		}

		public long UniKey_Set_Time_Now(long pHandle)
		{
			return NoKey();
		}

		public long UniKey_Get_Time(long pHandle, ref long pYear, ref long pMonth, ref ushort pDay, ref ushort pHour, ref ushort pMinute, ref ushort pSecond)
		{
			return NoKey();
		}

		public long UniKey_Erase_Time_Module(long pHandle, long pModule)
		{
			return NoKey();
		}

		public long UniKey_Set_Time_Module_Start_Time(long pHandle, long pModule, ushort pYear, ushort pMonth, ushort pDay, ushort pHour)
		{
			return NoKey();
		}

		public long UniKey_Set_Time_Module_Start_Time_Now(long pHandle, long pModule)
		{
			return NoKey();
		}

		public long UniKey_Set_Time_Module_Start_Time_Now_PC(long pHandle, long pModule)
		{
			return NoKey();
		}

		public long UniKey_Set_Time_Module_End_Time(long pHandle, long pModule, ushort pYear, ushort pMonth, ushort pDay, ushort pHour)
		{
			return NoKey();
		}

		public long UniKey_Set_Time_Module_Duration(long pHandle, long pModule, long pDays, ushort pHours)
		{
			return NoKey();
		}

		public long UniKey_Check_Time_Module(long pHandle, long pModule, ref long pRemainDays, ref ushort pYear, ushort pMonth, ushort pDay, ushort pHour)
		{
			return NoKey();
		}

		public long UniKey_Check_Time_Module_Now(long pHandle, long pModule, ref long pRemainDays, ref ushort pRemainHours)
		{
			return NoKey();
		}

		public long UniKey_Check_Time_Module_Now_PC(long pHandle, long pModule, ref long pRemainDays, ref ushort pRemainHours)
		{
			return NoKey();
		}

		public long UniKey_Get_Module_Start_Time(long pHandle, long pModule, ref ushort pYear, ref ushort pMonth, ref ushort pDay, ref ushort pHour)
		{
			return NoKey();
		}

		public long UniKey_Get_Module_End_Time(long pHandle, long pModule, ref ushort pYear, ref ushort pMonth, ref ushort pDay, ref ushort pHour)
		{
			return NoKey();
		}

		public long UniKey_Get_Version(long pHandle, ref long lp1)
		{
			return NoKey();
		}

		public long UniKey_Get_Type(long pHandle, ref long type)
		{
			return NoKey();
		}
	}
}
