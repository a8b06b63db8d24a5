/*
 * Static helpers used from elsewhere in the program. File helpers build every path as
 * Application.persistentDataPath plus "/" plus the given name, and texture helpers add ".png"
 * themselves. Also included are UI helpers that turn a button's Button and BBUIButtonMessageForUUI
 * components on or off together, a constant for the track part count, a record of a rail switch's
 * state and a filter that keeps only ASCII letters and digits.
 */
using System;
using System.IO;

namespace GallaDex.TrackAndTrainFramework
{
	using System.Collections.Generic;
	using UnityEngine;

	public class CommonStaticData : MonoBehaviour
	{
		#region File Operation

		/// <summary>
		/// Returns null when no "&lt;name&gt;.png" exists. Callers pass the name without its
		/// extension.
		/// </summary>
		public static Texture2D getTextureFromFile(string _fileName)
		{
			Texture2D _texture = null;
			if (_fileExists(_fileName+ ".png"))
			{	
				// The 4x4 size is only a starting size, because LoadImage resizes the texture to
				// the decoded image.
				_texture = new Texture2D(4, 4);
				byte[] bytes = File.ReadAllBytes(Application.persistentDataPath + "/" + _fileName + ".png");
				_texture.LoadImage(bytes);
			}
			
			return _texture;
		}

		public static void saveTexure(string _name, byte[] data)
		{
			
			File.WriteAllBytes(Application.persistentDataPath + "/" + _name+ ".png", data);
		}

		public static void saveTexure(string _name, Texture2D data)
		{
			byte[] bytes = data.EncodeToPNG();
			
			File.WriteAllBytes(Application.persistentDataPath + "/" + _name + ".png", bytes);
		}

		/// <summary>
		/// WriteLine adds a line terminator after the value.
		/// </summary>
		public static void saveStringToFile(string fileName, string val)
		{
			StreamWriter sw = new StreamWriter(Application.persistentDataPath + "/" + fileName);
			sw.WriteLine(val);
			sw.Close();
		}

		/// <summary>
		/// Reads the whole file, so a value saved with saveStringToFile comes back with its
		/// trailing line terminator.
		/// </summary>
		public static string readOneLineFromFile(string fileName)
		{
			return System.IO.File.ReadAllText(Application.persistentDataPath+ "/" + fileName);
		}

		public static void saveStringList(List<string> dataList, string fileName)
		{
			File.WriteAllLines(Application.persistentDataPath + "/" + fileName, dataList.ToArray());
		}

		/// <summary>
		/// Returns one entry per line and an empty list for an empty file. The StreamReader
		/// constructor throws if the file is missing.
		/// </summary>
		public static List<string> getStringList(string fileName)
		{
			List<string> dataList = new List<string>();
			using (var sr = new StreamReader(Application.persistentDataPath + "/" + fileName))
			{
				string thisData = "";
				while ((thisData = sr.ReadLine()) != null)
				{
					dataList.Add(thisData);
				}
			}

			return dataList;
		}

		public static bool _fileExists(string fileName)
	    {
		    if(File.Exists(Application.persistentDataPath+ "/" + fileName))
		    {
			    return true;
		    }
		    
		    return false;
	    }

		public static string[] getAllDirFiles()
		{
			return Directory.GetFiles(Application.persistentDataPath + "/");
		}

		public static void deleteFile(string fileName)
		{
			File.Delete(Application.persistentDataPath + "/" + fileName);
		}

		/// <summary>
		/// Uses the first occurrence of each char. For example, '[' and ']' in "a[bc]d" give
		/// firstIdx 1 and secondIdx 4, so Substring(2, 2) returns "bc". A missing char leaves its
		/// index at 0. If second ends up before first, the length is negative and Substring throws.
		/// </summary>
		public static string getValueBetweenChar(char first, char second, string completeString)
		{
			int firstIdx = 0;
			int secondIdx = 0;

			if (completeString.IndexOf(first) != -1)
			{
				firstIdx = completeString.IndexOf(first);
			}
			if (completeString.IndexOf(second) != -1)
			{
				secondIdx = completeString.IndexOf(second);
			}

			return completeString.Substring(firstIdx + 1, secondIdx - (firstIdx + 1));
		}
		#endregion

		#region UI
		/// <summary>
		/// A null object is ignored. Each component is toggled only if it is present, so an object
		/// may have either one, both or neither.
		/// </summary>
		public static void setButton(GameObject go, bool wantActive)
		{ 
			if (go == null)return;
			UnityEngine.UI.Button btn = go.GetComponent<UnityEngine.UI.Button>();
			if(btn)
			{
				btn.interactable = wantActive;
			}
			
			BBUIButtonMessageForUUI buttonMessage = go.GetComponent<BBUIButtonMessageForUUI>();
			if(buttonMessage)
			{
				buttonMessage.enabled = wantActive;
			}
		}

		/// <summary>
		/// Goes through each element and passes its GameObject to setButton.
		/// </summary>
		public static void setButtonList(UnityEngine.UI.Button[] go, bool wantActive)
		{
			foreach (var t in go)
			{
				setButton(t.gameObject, wantActive);
			}
		}

		public const int totaalNumberOfTrackParts = 120;
		#endregion

		#region Data
		/// <summary>
		/// Pairs a rail switch script with a switch state and a position index.
		/// </summary>
		public struct RotateRailSwitchData
		{
			public BBRotateRailSwitch bBRotateRailSwitchScript;
			public BBRotateRailSwitch.SwitchState switchState;
			public int positionIdx;
		}

		#endregion

		#region Tool

		/// <summary>
		/// Only ASCII a–z, A–Z and 0–9 are kept. For example, "Tr-ack 1!" becomes "Track1", and
		/// accented letters are dropped.
		/// </summary>
		public static string RemoveNonAlphanumeric(string text)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				var ch = text[i];
				if ((ch >= 'a' && ch <= 'z') ||
				    (ch >= 'A' && ch <= 'Z') ||
				    (ch >= '0' && ch <= '9'))
				{
					sb.Append(text[i]);
				}
			}

			return sb.ToString();
		}
		#endregion
	}
}
