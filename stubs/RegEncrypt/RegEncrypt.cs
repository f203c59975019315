// Stand-in for the maker's licence password and serial module (GALRARIX.Registration.RegEncrypt), whose algorithm is
// not in the source. Linked into the program (src/ShotClockStandard.csproj compiles this file into it).
// Serials are built and formatted deterministically for display (source digit, program code, serial base and a
// check character). CheckPassword never answers Success: a password of the wrong shape or with a wrong check
// character is FailLuhn, any other is FailUnknown, so no password licenses the program. EncryptSerial makes no password.
using System;
using System.Collections.Generic;
using System.Text;
using GALRARIX.Unikeys;
using Unikey.Net.Apis;

namespace GALRARIX.Registration
{
	internal static class RegEncrypt
	{
		public enum CheckPasswordEnum
		{
			Success,
			FailLuhn,
			FailUnknown,
			WrongPID,
			WrongSerial
		}

		public enum SerialSourceEnum
		{
			Computer = 1,
			Unikey = 2
		}

		private const string CHARACTERS = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		private const int PASSWORD_LENGTH = 16;
		private const int UNIKEY_PASSWORD_COUNT = 4;

		public static string BuildFullSerialFromBase(SerialSourceEnum Source, long ProgramCode, long SerialBase)
		{
			string sSerial = ((int)Source).ToString() + (Math.Abs(ProgramCode) % 10000L).ToString("0000") + (Math.Abs(SerialBase) % 10000000000L).ToString("0000000000");
			return sSerial + CHARACTERS[(CHARACTERS.Length - LuhnSum(sSerial, 2) % CHARACTERS.Length) % CHARACTERS.Length];
		}

		public static string UnikeySerial(long HardwareID, long ProgramCode)
		{
			return BuildFullSerialFromBase(SerialSourceEnum.Unikey, ProgramCode, HardwareID);
		}

		public static string FormatSerialNumber(ref string Serial)
		{
			StringBuilder oFormatted = new StringBuilder();
			for (int i = 0; i < Serial.Length; i += 4)
			{
				if (i > 0)
				{
					oFormatted.Append('-');
				}
				oFormatted.Append(Serial.Substring(i, Math.Min(4, Serial.Length - i)));
			}
			return oFormatted.ToString();
		}

		public static CheckPasswordEnum CheckPassword(ref string Serial, ref string Password, ref DateTime RetExpiration)
		{
			string sPassword = (Password ?? "").Replace("-", "").Replace(" ", "").ToUpperInvariant();
			if (sPassword.Length != PASSWORD_LENGTH || LuhnSum(sPassword, 1) % CHARACTERS.Length != 0)
			{
				return CheckPasswordEnum.FailLuhn;
			}
			//The maker's check of a password against the serial is not here: no password can be verified.
			return CheckPasswordEnum.FailUnknown;
		}

		public static bool CheckExpirationDate(ref DateTime Expiration, ref DateTime Now)
		{
			return DateTime.Compare(Expiration.Date, Now.Date) >= 0;
		}

		public static string EncryptSerial(ref string Serial, ref DateTime Expiration)
		{
			//The maker's password algorithm is not here: no password is made.
			return "";
		}

		//Reads the passwords stored in the dongle's memory, 16 characters each from its start.
		public static string[] UnikeyPasswords(ref Dongle TheDongle)
		{
			List<string> oPasswords = new List<string>();
			byte[] bBuffer = new byte[PASSWORD_LENGTH * UNIKEY_PASSWORD_COUNT];
			if (UnikeyAppApis.UniKey_Read_Memory(TheDongle.Handle, 0, bBuffer.Length, bBuffer) != 0)
			{
				return oPasswords.ToArray();
			}
			for (int i = 0; i < UNIKEY_PASSWORD_COUNT; i++)
			{
				string sPassword = Encoding.ASCII.GetString(bBuffer, i * PASSWORD_LENGTH, PASSWORD_LENGTH).TrimEnd('\0', ' ');
				if (sPassword != "")
				{
					oPasswords.Add(sPassword);
				}
			}
			return oPasswords.ToArray();
		}

		//Luhn mod 36 sum over the characters, from the right, the rightmost weighted FirstFactor; -1 if a character is not allowed.
		private static int LuhnSum(string Text, int FirstFactor)
		{
			int iSum = 0;
			int iFactor = FirstFactor;
			for (int i = Text.Length - 1; i >= 0; i--)
			{
				int iCode = CHARACTERS.IndexOf(Text[i]);
				if (iCode < 0)
				{
					return -1;
				}
				int iAddend = iFactor * iCode;
				iSum += iAddend / CHARACTERS.Length + iAddend % CHARACTERS.Length;
				iFactor = 3 - iFactor;
			}
			return iSum;
		}
	}
}
