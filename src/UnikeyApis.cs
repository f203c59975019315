/*
 * Exposes the dongle operations as static methods that forward to one UnikeyProtocol instance,
 * built by the static constructor and shared by every caller. Each method returns the protocol's
 * long status and passes out and ref arguments straight through. Only UniKey_Vender_Logon adds
 * logic: after a successful logon it reads the soft ID and writes it back while
 * KeyDefinition.FLAG_LOCK is temporarily zeroed. UnikeyGetLastError reads from ErrorCodeHandler
 * rather than from the protocol object.
 */
using Unikey.Net;
using Unikey.Net.Definition;
using Unikey.Net.ErrorHandler;
using Unikey.Net.Protocol;

namespace Unikey.Net.Apis
{
	internal static class UnikeyAppApis
	{
		/// <summary>
		/// Holds no per-handle state itself; each operation takes the handle explicitly.
		/// </summary>
		private static Unikey.Net.Protocol.UnikeyProtocol UnikeyProtocol;
		
		static UnikeyAppApis()
		{
			UnikeyProtocol = new Unikey.Net.Protocol.UnikeyProtocol();
		}
		
		/// <summary>
		/// Comes from ErrorCodeHandler's static state, not from the shared protocol instance.
		/// </summary>
		public static long UnikeyGetLastError()
		{
			return ErrorCodeHandler.ErrorHandler_GetLastError();
		}
		
		/// <summary>
		/// pHandle and pHID are out arrays supplied by the protocol; dognum is passed by ref in
		/// both directions.
		/// </summary>
		public static long UniKey_Find(out long[] pHandle, out long[] pHID, ref long dognum)
		{
			return UnikeyProtocol.UniKey_Find(out pHandle, out pHID, ref dognum);
		}
		
		/// <summary>
		/// Lock and UnLock are separate pass-through calls; pairing them is left to the caller.
		/// </summary>
		public static long UniKey_Lock(long pHandle)
		{
			return UnikeyProtocol.UniKey_Lock(pHandle);
		}
		
		public static long UniKey_UnLock(long pHandle)
		{
			return UnikeyProtocol.UniKey_UnLock(pHandle);
		}
		
		/// <summary>
		/// User logon takes two 16-bit passwords; vendor logon takes four.
		/// </summary>
		public static long UniKey_User_Logon(long pHandle, ushort pPassword1, ushort pPassword2)
		{
			return UnikeyProtocol.UniKey_User_Logon(pHandle, pPassword1, pPassword2);
		}
		
		/// <summary>
		/// On a failed logon the protocol status comes back unchanged. On success the result is 0
		/// only if the soft ID write-back also returns 0, and 0xca otherwise.
		/// </summary>
		public static long UniKey_Vender_Logon(long pHandle, ushort pPassword1, ushort pPassword2, ushort pPassword3, ushort pPassword4)
		{
			long num = 0;
			long num2 = 0;
			num = UnikeyProtocol.UniKey_Vender_Logon(pHandle, pPassword1, pPassword2, pPassword3, pPassword4);
			// FLAG_LOCK is shared static state. It is saved and set to 0 for the read and write,
			// then restored to its earlier value.
			if (0 == num)
			{
				byte lock_flag = KeyDefinition.FLAG_LOCK;
				KeyDefinition.FLAG_LOCK = 0;
				// The read's status is not checked; whatever value num2 holds afterwards, starting
				// from 0, is written back.
				UnikeyProtocol.UniKey_Read_SoftID(pHandle, ref num2);
				num = UnikeyProtocol.UniKey_Write_SoftID(pHandle, num2);
				KeyDefinition.FLAG_LOCK = lock_flag;
				if (0 != num)
				{
					return (long)0xca;
				}
			}
			return num;
		}
		
		/// <summary>
		/// Direct soft ID write, which leaves FLAG_LOCK as it is, unlike the logon path.
		/// </summary>
		public static long UniKey_Write_SoftID(long pHandle, long pSoftID)
		{
			return UnikeyProtocol.UniKey_Write_SoftID(pHandle, pSoftID);
		}
		
		public static long UniKey_Read_SoftID(long pHandle, ref long pSoftID)
		{
			return UnikeyProtocol.UniKey_Read_SoftID(pHandle, ref pSoftID);
		}
		
		/// <summary>
		/// The handle is passed by ref, so the protocol can change the caller's variable.
		/// </summary>
		public static long UniKey_Logoff(ref long pHandle)
		{
			return UnikeyProtocol.UniKey_Logoff(ref pHandle);
		}
		
		/// <summary>
		/// Address, length and buffer reach the protocol unchanged, with no check of pBuffer.Length
		/// at this layer.
		/// </summary>
		public static long UniKey_Write_Memory(long pHandle, long pStartAddress, long pBufferLength, byte[] pBuffer)
		{
			return UnikeyProtocol.UniKey_Write_Memory(pHandle, pStartAddress, pBufferLength, pBuffer);
		}
		
		/// <summary>
		/// The array reference is passed by value, so any data read arrives in the caller's
		/// existing array.
		/// </summary>
		public static long UniKey_Read_Memory(long pHandle, long pStartAddress, long pBufferLength, byte[] pBuffer)
		{
			return UnikeyProtocol.UniKey_Read_Memory(pHandle, pStartAddress, pBufferLength, pBuffer);
		}
		
		/// <summary>
		/// The four ushort results come back through ref parameters.
		/// </summary>
		public static long UniKey_Random(long pHandle, ref ushort pReturn1, ref ushort pReturn2, ref ushort pReturn3, ref ushort pReturn4)
		{
			return UnikeyProtocol.UniKey_Random(pHandle, ref pReturn1, ref pReturn2, ref pReturn3, ref pReturn4);
		}
		
		/// <summary>
		/// Same four-result shape as UniKey_Random, with a seed as an added input.
		/// </summary>
		public static long UniKey_Seed(long pHandle, long pSeed, ref ushort pReturn1, ref ushort pReturn2, ref ushort pReturn3, ref ushort pReturn4)
		{
			return UnikeyProtocol.UniKey_Seed(pHandle, pSeed, ref pReturn1, ref pReturn2, ref pReturn3, ref pReturn4);
		}
		
		public static long UniKey_Set_Module(long pHandle, ushort pModule, ushort pValue, byte pDecrease)
		{
			return UnikeyProtocol.UniKey_Set_Module(pHandle, pModule, pValue, pDecrease);
		}
		
		public static long UniKey_Get_Module(long pHandle, ushort pModule, ref ushort pValue)
		{
			return UnikeyProtocol.UniKey_Get_Module(pHandle, pModule, ref pValue);
		}
		
		public static long UniKey_Check_Module(long pHandle, ushort pModule, ref ushort pValue, ref byte pDecrease)
		{
			return UnikeyProtocol.UniKey_Check_Module(pHandle, pModule, ref pValue, ref pDecrease);
		}
		
		/// <summary>
		/// Named to match the protocol method it forwards to.
		/// </summary>
		public static long UniKey_Module_Decrase(long pHandle, ushort pModule)
		{
			return UnikeyProtocol.UniKey_Module_Decrase(pHandle, pModule);
		}
		
		/// <summary>
		/// Takes a char array, unlike the byte arrays used by the memory calls.
		/// </summary>
		public static long UniKey_Write_Arithmetic(long pHandle, ushort pStartAddress, char[] pBuffer)
		{
			return UnikeyProtocol.UniKey_Write_Arithmetic(pHandle, pStartAddress, pBuffer);
		}
		
		/// <summary>
		/// Calculate1 and Calculate3 take a module and Calculate2 takes a seed; all four registers
		/// are ref, both in and out.
		/// </summary>
		public static long UniKey_Calculate1(long pHandle, long pStartAddress, long pModule, ref int pRegisterA, ref int pRegisterB, ref int pRegisterC, ref int pRegisterD)
		{
			return UnikeyProtocol.UniKey_Calculate1(pHandle, pStartAddress, pModule, ref pRegisterA, ref pRegisterB, ref pRegisterC, ref pRegisterD);
		}
		
		public static long UniKey_Calculate2(long pHandle, long pStartAddress, long pSeed, ref int pRegisterA, ref int pRegisterB, ref int pRegisterC, ref int pRegisterD)
		{
			return UnikeyProtocol.UniKey_Calculate2(pHandle, pStartAddress, pSeed, ref pRegisterA, ref pRegisterB, ref pRegisterC, ref pRegisterD);
		}
		
		public static long UniKey_Calculate3(long pHandle, long pStartAddress, long pModule, ref int pRegisterA, ref int pRegisterB, ref int pRegisterC, ref int pRegisterD)
		{
			return UnikeyProtocol.UniKey_Calculate3(pHandle, pStartAddress, pModule, ref pRegisterA, ref pRegisterB, ref pRegisterC, ref pRegisterD);
		}
		
		/// <summary>
		/// The four new ushort passwords come back through ref parameters.
		/// </summary>
		public static long UniKey_Generate_New_Password(long pHandle, long pSeed1, ref ushort pPassword1, ref ushort pPassword2, ref ushort pPassword3, ref ushort pPassword4)
		{
			return UnikeyProtocol.UniKey_Generate_New_Password(pHandle, pSeed1, ref pPassword1, ref pPassword2, ref pPassword3, ref pPassword4);
		}
		
		public static long UniKey_Generate_Key(long pHandle, long pKeyNumber)
		{
			return UnikeyProtocol.UniKey_Generate_Key(pHandle, pKeyNumber);
		}
		
		public static long UniKey_Generate_Key_Via_Seed(long pHandle, long pKeyNumber, long pSeed1, long pSeed2, long pSeed3, long pSeed4)
		{
			return UnikeyProtocol.UniKey_Generate_Key_Via_Seed(pHandle, pKeyNumber, pSeed1, pSeed2, pSeed3, pSeed4);
		}
		
		/// <summary>
		/// Encrypt and Decrypt take an explicit length and key number; results can only come back
		/// through the contents of pBuffer.
		/// </summary>
		public static long UniKey_Encrypt(long pHandle, long pBufferLength, long pKeyNumber, byte[] pBuffer)
		{
			return UnikeyProtocol.UniKey_Encrypt(pHandle, pBufferLength, pKeyNumber, pBuffer);
		}
		
		public static long UniKey_Decrypt(long pHandle, long pBufferLength, long pKeyNumber, byte[] pBuffer)
		{
			return UnikeyProtocol.UniKey_Decrypt(pHandle, pBufferLength, pKeyNumber, pBuffer);
		}
		
		/// <summary>
		/// Also takes a char array with an explicit length rather than pBuffer.Length.
		/// </summary>
		public static long UniKey_MD5(long pHandle, long pBufferLength, char[] pBuffer)
		{
			return UnikeyProtocol.UniKey_MD5(pHandle, pBufferLength, pBuffer);
		}
		
		public static long UniKey_Write_UpdateTag(long pHandle, long pUpdateTag)
		{
			return UnikeyProtocol.UniKey_Write_UpdateTag(pHandle, pUpdateTag);
		}
		
		public static long UniKey_Read_UpdateTag(long pHandle, ref long pUpdateTag)
		{
			return UnikeyProtocol.UniKey_Read_UpdateTag(pHandle, ref pUpdateTag);
		}
		
		/// <summary>
		/// Year and month are long while day through second are ushort, matching the protocol
		/// signature.
		/// </summary>
		public static long UniKey_Set_Time(long pHandle, long pYear, long pMonth, ushort pDay, ushort pHour, ushort pMinute, ushort pSecond)
		{
			return UnikeyProtocol.UniKey_Set_Time(pHandle, pYear, pMonth, pDay, pHour, pMinute, pSecond);
		}
		
		public static long UniKey_Set_Time_Now(long pHandle)
		{
			return UnikeyProtocol.UniKey_Set_Time_Now(pHandle);
		}
		
		public static long UniKey_Get_Time(long pHandle, ref long pYear, ref long pMonth, ref ushort pDay, ref ushort pHour, ref ushort pMinute, ref ushort pSecond)
		{
			return UnikeyProtocol.UniKey_Get_Time(pHandle, ref pYear, ref pMonth, ref pDay, ref pHour, ref pMinute, ref pSecond);
		}
		
		public static long UniKey_Erase_Time_Module(long pHandle, long pModule)
		{
			return UnikeyProtocol.UniKey_Erase_Time_Module(pHandle, pModule);
		}
		
		public static long UniKey_Set_Time_Module_Start_Time(long pHandle, long pModule, ushort pYear, ushort pMonth, ushort pDay, ushort pHour)
		{
			return UnikeyProtocol.UniKey_Set_Time_Module_Start_Time(pHandle, pModule, pYear, pMonth, pDay, pHour);
		}
		
		public static long UniKey_Set_Time_Module_Start_Time_Now(long pHandle, long pModule)
		{
			return UnikeyProtocol.UniKey_Set_Time_Module_Start_Time_Now(pHandle, pModule);
		}
		
		/// <summary>
		/// The _PC variants are separate protocol calls from the plain Now variants; this layer
		/// never chooses between them.
		/// </summary>
		public static long UniKey_Set_Time_Module_Start_Time_Now_PC(long pHandle, long pModule)
		{
			return UnikeyProtocol.UniKey_Set_Time_Module_Start_Time_Now_PC(pHandle, pModule);
		}
		
		public static long UniKey_Set_Time_Module_End_Time(long pHandle, long pModule, ushort pYear, ushort pMonth, ushort pDay, ushort pHour)
		{
			return UnikeyProtocol.UniKey_Set_Time_Module_End_Time(pHandle, pModule, pYear, pMonth, pDay, pHour);
		}
		
		public static long UniKey_Set_Time_Module_Duration(long pHandle, long pModule, long pDays, ushort pHours)
		{
			return UnikeyProtocol.UniKey_Set_Time_Module_Duration(pHandle, pModule, pDays, pHours);
		}
		
		/// <summary>
		/// Only pRemainDays and pYear are ref; month, day and hour go in by value and cannot return
		/// values.
		/// </summary>
		public static long UniKey_Check_Time_Module(long pHandle, long pModule, ref long pRemainDays, ref ushort pYear, ushort pMonth, ushort pDay, ushort pHour)
		{
			return UnikeyProtocol.UniKey_Check_Time_Module(pHandle, pModule, ref pRemainDays, ref pYear, pMonth, pDay, pHour);
		}
		
		public static long UniKey_Check_Time_Module_Now(long pHandle, long pModule, ref long pRemainDays, ref ushort pRemainHours)
		{
			return UnikeyProtocol.UniKey_Check_Time_Module_Now(pHandle, pModule, ref pRemainDays, ref pRemainHours);
		}
		
		public static long UniKey_Check_Time_Module_Now_PC(long pHandle, long pModule, ref long pRemainDays, ref ushort pRemainHours)
		{
			return UnikeyProtocol.UniKey_Check_Time_Module_Now_PC(pHandle, pModule, ref pRemainDays, ref pRemainHours);
		}
		
		/// <summary>
		/// Start and end time getters return year through hour as ref ushorts.
		/// </summary>
		public static long UniKey_Get_Module_Start_Time(long pHandle, long pModule, ref ushort pYear, ref ushort pMonth, ref ushort pDay, ref ushort pHour)
		{
			return UnikeyProtocol.UniKey_Get_Module_Start_Time(pHandle, pModule, ref pYear, ref pMonth, ref pDay, ref pHour);
		}
		
		public static long UniKey_Get_Module_End_Time(long pHandle, long pModule, ref ushort pYear, ref ushort pMonth, ref ushort pDay, ref ushort pHour)
		{
			return UnikeyProtocol.UniKey_Get_Module_End_Time(pHandle, pModule, ref pYear, ref pMonth, ref pDay, ref pHour);
		}
		
		public static long UniKey_Get_Version(long pHandle, ref long lp1)
		{
			return UnikeyProtocol.UniKey_Get_Version(pHandle, ref lp1);
		}
		
		/// <summary>
		/// The type value comes back through the ref parameter; the return value is the status.
		/// </summary>
		public static long UniKey_Get_Type(long pHandle, ref long type)
		{
			return UnikeyProtocol.UniKey_Get_Type(pHandle, ref type);
		}
	}
}
