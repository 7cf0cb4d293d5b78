/*
 * Static helpers for a football league simulation: data, league and resource folder paths, copying
 * and rewriting of league files, loading of name lists, playbooks, themes, news templates and
 * depth charts into SessionState, random draws, default play-calling choices, news placeholder
 * text, and small image, string and number extensions. Most loaders read a file from the data
 * folder when one is present, else the file of the same name under the resource folder, and append
 * to a SessionState collection without clearing it. League paths follow SessionState.CurrentLeague
 * or LeagueName. CreateLeagueFolders must run before the copy helpers, whose target folders must
 * already exist.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using PFS.Properties;
using PFS;
using static PFS.Enums;
using Action = PFS.Action;
using Formation = PFS.Enums.Formation;

/// <summary>
/// Has no instance members. The random generator is its only static state; everything else it reads
/// or writes lives in SessionState, Settings.Default or the file system, so SessionState must be
/// set up before the league-related helpers are called.
/// </summary>
public static class GameDataUtilities
{
	/// <summary>
	/// The ten offensive positions in a fixed order. AllPositions is a separate literal that
	/// repeats these first and then DefensivePositions, so a change here needs the same change
	/// there.
	/// </summary>
	public static readonly Position[] OffensivePositions = new Position[] { Position.QB, Position.RB, Position.FB, Position.TE, Position.WR, Position.G, Position.T, Position.C, Position.P, Position.K };
	public static readonly Position[] DefensivePositions = new Position[] { Position.DT, Position.DE, Position.LB, Position.CB, Position.SS, Position.FS };
	/// <summary>
	/// Sixteen positions: the two arrays above, concatenated in order. It is written out rather
	/// than built from them at runtime.
	/// </summary>
	public static readonly Position[] AllPositions = new Position[] { Position.QB, Position.RB, Position.FB, Position.TE, Position.WR, Position.G, Position.T, Position.C, Position.P, Position.K, Position.DT, Position.DE, Position.LB, Position.CB, Position.SS, Position.FS };
	/// <summary>
	/// Thirteen attributes, the same count as every rating table in GetBaseAttributeRating. That
	/// method indexes its tables by the attribute's numeric enum value, not by the attribute's
	/// place in this array.
	/// </summary>
	public static readonly PlayerAttribute[] RatingAttributes = new PlayerAttribute[] { PlayerAttribute.Accuracy, PlayerAttribute.Agility, PlayerAttribute.Arm, PlayerAttribute.Endurance, PlayerAttribute.Hands, PlayerAttribute.Intelligence, PlayerAttribute.KickAccuracy, PlayerAttribute.KickDistance, PlayerAttribute.PassBlocking, PlayerAttribute.RunBlocking, PlayerAttribute.Speed, PlayerAttribute.Strength, PlayerAttribute.Tackling };
	/// <summary>
	/// The seed is the current tick count divided by int.MaxValue. Ticks are 100-nanosecond units,
	/// so the seed only changes once every 2147483647 ticks, about 214.7 seconds, and processes
	/// started inside the same window get the same seed. Every Next* helper below draws from this
	/// one generator, so the order of calls decides which number each caller receives.
	/// </summary>
	private static readonly SeededRandom random = new SeededRandom((int)(System.DateTime.Now.Ticks / 2147483647L));
	/// <summary>
	/// Looks up a manifest resource of the executing assembly by a StringTable name.
	/// GetManifestResourceStream returns null when no resource has that name, so callers must test
	/// for null; a returned stream belongs to the caller, who must dispose it.
	/// </summary>
	public static System.IO.Stream GetEmbeddedResourceStream()
	{
		System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
		return assembly.GetManifestResourceStream(StringTable.efe(805536513));
	}
	
	/// <summary>
	/// Draws the whole source scaled into a new width-by-height bitmap, stretching it when the
	/// aspect ratios differ. The source is not modified, and the caller must dispose the returned
	/// bitmap. A width or height of zero or less makes the Bitmap constructor throw.
	/// </summary>
	public static System.Drawing.Bitmap ResizeBitmap(System.Drawing.Bitmap source, int width, int height)
	{
		System.Drawing.Bitmap resized = new System.Drawing.Bitmap(width, height);
		using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(resized))
			graphics.DrawImage(source, 0, 0, width, height);
		return resized;
	}
	
	/// <summary>
	/// Appends a report on exception to a log file in the data folder, starting a new file once the
	/// old one is more than a week old. Every step sits inside an outer try with an empty catch, so
	/// a missing folder, a locked file or a null exception only means no entry is written; no
	/// exception reaches the caller, who is usually already handling a failure.
	/// </summary>
	public static void LogException(System.Exception exception)
	{
		try
		{
			string logPath = System.IO.Path.Combine(GetDataFolder(), StringTable.efe(805536623));
			// DoEvents runs the Windows Forms message loop between the file steps so the interface
			// keeps responding. Queued UI handlers may run at each of these points, before the
			// entry is written.
			System.Windows.Forms.Application.DoEvents();
			if (System.IO.File.Exists(logPath))
			{
				try
				{
					// Age is measured from the file's creation time, not its last write, so a log
					// appended to every day is still deleted seven days after it was first
					// created. A failed delete is ignored and the old file keeps receiving
					// entries.
					System.DateTime cutoff = System.DateTime.Now.AddDays(-7.0);
					System.IO.FileInfo logInfo = new System.IO.FileInfo(logPath);
					if (logInfo.CreationTime < cutoff)
						System.IO.File.Delete(logPath);
				}
				
				catch
				{
				}
			}
			
			System.Windows.Forms.Application.DoEvents();
			// Tested after the age check, so a log deleted just above is recreated here and starts
			// with the two header lines before its first entry.
			if (!System.IO.File.Exists(logPath))
			{
				using (System.IO.StreamWriter writer = System.IO.File.CreateText(logPath))
				{
					writer.WriteLine(StringTable.efe(805536606));
					writer.WriteLine(StringTable.efe(805536578));
				}
			}
			
			System.Windows.Forms.Application.DoEvents();
			if (System.IO.File.Exists(logPath))
			{
				using (System.IO.StreamWriter writer = System.IO.File.AppendText(logPath))
				{
					// One entry is a timestamp line, then Source, Message and StackTrace each
					// behind a StringTable label, then a closing line. InnerException is not
					// written, so a wrapped exception shows only its outer layer.
					writer.WriteLine(StringTable.efe(805536438) + System.DateTime.Now);
					writer.WriteLine(StringTable.efe(805536421) + exception.Source);
					writer.WriteLine(StringTable.efe(805536402) + exception.Message);
					writer.WriteLine(StringTable.efe(805536386) + exception.StackTrace);
					writer.WriteLine(StringTable.efe(805536502));
				}
			}
		}
		
		catch
		{
		}
	}
	
	/// <summary>
	/// Compares the running assembly's version with a version read from an XML document at a
	/// location given by a StringTable entry. Returns true only when a version was read and the
	/// running one is lower; any I/O, network or parse failure leaves the answer false.
	/// </summary>
	public static bool IsUpdateAvailable()
	{
		System.Version latestVersion = null;
		System.Xml.XmlTextReader reader;
		try
		{
			// With XmlResolver set to null the reader does not resolve external entities or DTD
			// references while reading this document.
			reader = new System.Xml.XmlTextReader(StringTable.efe(805536302));
			reader.XmlResolver = null;
			reader.MoveToContent();
			string elementName = string.Empty;
			// MoveToContent positions on the root element. Only a root whose name equals the
			// expected StringTable entry is scanned; any other document yields no version and the
			// method returns false.
			if (reader.NodeType == System.Xml.XmlNodeType.Element && reader.Name == StringTable.efe(805536368))
			{
				while (reader.Read())
				{
					// elementName holds the most recent start tag, so a text node is credited to
					// the element opened just before it. When several version elements appear, the
					// last one parsed overwrites the earlier ones.
					if (reader.NodeType == System.Xml.XmlNodeType.Element)
						elementName = reader.Name;
					else if (reader.NodeType == System.Xml.XmlNodeType.Text && reader.HasValue)
					{
						if (elementName == StringTable.efe(805536362))
							latestVersion = new System.Version(reader.Value);
					}
				}
			}
			
			reader.Close();
		}
		
		catch
		{
		}
		// A Version constructor that throws on malformed text jumps to the empty catch. A version
		// parsed before that point is kept and still compared; with none, no update is reported.
		if (latestVersion == null)
			return false;
		System.Version currentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
		return currentVersion.CompareTo(latestVersion) < 0;
	}
	
	/// <summary>
	/// Formats the executing assembly's version as dotted text, build and revision included.
	/// </summary>
	public static string GetAssemblyVersion()
	{
		return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
	}
	
	/// <summary>
	/// Reads the DescriptionAttribute text of an enum member by reflection. value must be a defined
	/// member: a combined or undefined value makes Enum.GetName return null and GetField throw, a
	/// member without the attribute makes the [0] index throw IndexOutOfRangeException, and a null
	/// value throws at GetType.
	/// </summary>
	public static string GetEnumValueDescription(object value)
	{
		System.Type enumType = value.GetType();
		System.Reflection.FieldInfo field = enumType.GetField(Enum.GetName(enumType, value));
		System.ComponentModel.DescriptionAttribute description = (System.ComponentModel.DescriptionAttribute)field.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false)[0];
		return description.Description;
	}
	
	/// <summary>
	/// Returns the final count characters of text, or the whole string when count is at least its
	/// length: ABCDEF with 2 gives EF. A negative count makes Substring throw
	/// ArgumentOutOfRangeException, and a null text throws at Length.
	/// </summary>
	public static string TakeLastCharacters(this string text, int count)
	{
		if (count >= text.Length)
			return text;
		return text.Substring(text.Length - count);
	}
	
	/// <summary>
	/// Rounds value to the nearest multiple of 10 to the power of digits, with halves going up:
	/// with digits 2, 1234 becomes 1200 and 1250 has remainder 50, which is not below 50, so it
	/// becomes 1300. A digits of zero or less returns value unchanged.
	/// </summary>
	public static double RoundToPowerOfTen(this double value, int digits)
	{
		int factor = 1;
		if (digits <= 0)
			return value;
		// Builds factor as 10 to the power of digits by repeated multiplication. factor is an int,
		// so digits must stay at 9 or below for the power to fit.
		while (digits > 0)
		{
			factor = factor * 10;
			digits--;
		}
		
		// C# % keeps the sign of value, so for a negative value the remainder is zero or negative
		// and always below half a factor. -1260 with digits 2 gives remainder -60 and returns
		// -1200, so negative inputs move toward zero instead of to the nearest multiple.
		double remainder = value % factor;
		if (remainder < factor * .5)
			return value - remainder;
		return (value - remainder) + factor;
	}
	
	/// <summary>
	/// Clamps value into the range min to max. When min exceeds max the outer Max wins and min
	/// comes back: 5.Clamp(10, 3) takes Min(3, 5) = 3, then Max(10, 3) = 10.
	/// </summary>
	public static int Clamp(this int value, int min, int max)
	{
		return Math.Max(min, Math.Min(max, value));
	}
	
	/// <summary>
	/// Equality within an absolute tolerance of 0.00001, computed in double after the floats are
	/// promoted. The tolerance does not scale with magnitude, so for large values this is in effect
	/// exact equality, and a NaN on either side always gives false.
	/// </summary>
	public static bool IsApproximatelyFloat(this float value, float other)
	{
		return Math.Abs(value - other) < .00001;
	}
	
	/// <summary>
	/// The same absolute 0.00001 test for doubles: 0.1 + 0.2 and 0.3 count as equal here although
	/// == says they differ.
	/// </summary>
	public static bool IsApproximately(this double value, double other)
	{
		return Math.Abs(value - other) < .00001;
	}
	
	/// <summary>
	/// Returns a new bitmap of the same size with image drawn through a color matrix that scales
	/// alpha by opacity; the source image is left as it is. An opacity of 1 keeps each pixel's
	/// alpha, 0 makes every pixel transparent, and the caller must dispose the result.
	/// </summary>
	public static System.Drawing.Image SetImageOpacity(this System.Drawing.Image image, float opacity)
	{
		System.Drawing.Imaging.ColorMatrix matrix = new System.Drawing.Imaging.ColorMatrix();
		// A new ColorMatrix is the identity, so only Matrix33, the alpha scale, changes: 0.5
		// halves every pixel's alpha and keeps its color channels.
		matrix.Matrix33 = opacity;
		System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes();
		attributes.SetColorMatrix(matrix, System.Drawing.Imaging.ColorMatrixFlag.Default, System.Drawing.Imaging.ColorAdjustType.Bitmap);
		System.Drawing.Bitmap result = new System.Drawing.Bitmap(image.Width, image.Height);
		using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(result))
		{
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			// The full source rectangle is drawn in pixel units onto a rectangle of the same size,
			// so no scaling occurs and only the attributes change the pixels.
			graphics.DrawImage(image, new System.Drawing.Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, System.Drawing.GraphicsUnit.Pixel, attributes);
		}
		
		return result;
	}
	
	/// <summary>
	/// Decodes image bytes through ImageConverter. A null or empty array returns null before the
	/// converter is used.
	/// </summary>
	public static System.Drawing.Bitmap ToBitmap(this byte[] bytes)
	{
		if (bytes == null || bytes.Length == 0)
			return null;
		System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
		System.Drawing.Image image = (System.Drawing.Image)converter.ConvertFrom(bytes);
		if (image != null)
			return new System.Drawing.Bitmap(image);
		return null;
	}
	
	/// <summary>
	/// Encodes bitmap to bytes with ImageConverter, the reverse of ToBitmap. A null bitmap returns
	/// null instead of throwing.
	/// </summary>
	public static byte[] ToByteArray(this System.Drawing.Bitmap bitmap)
	{
		if (bitmap == null)
			return null;
		System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
		return (byte[])converter.ConvertTo(bitmap, typeof(byte[]));
	}
	
	/// <summary>
	/// Tells whether fontName names an installed font family. GDI+ substitutes a default family
	/// when the requested one is not found, so a created font whose Name differs from the request
	/// marks a missing family. The font is disposed in finally whatever the result.
	/// </summary>
	public static bool IsInstalledFontName(string fontName)
	{
		System.Drawing.Font font = new System.Drawing.Font(fontName, 8.0F);
		try
		{
			// Compared with InvariantCultureIgnoreCase, so a family name written in different
			// letter case still counts as installed.
			return 0 == string.Compare(fontName, font.Name, StringComparison.InvariantCultureIgnoreCase);
		}
		
		finally
		{
			font.Dispose();
		}
	}
	
	/// <summary>
	/// Builds a text for a yardage. Positive yards are formatted into a StringTable template; zero
	/// and negative yards choose one of four fixed texts by the value of
	/// CurrentLeague.GetPreseasonGames(), so SessionState.CurrentLeague must be set for those.
	/// </summary>
	public static string GetYardsDescription(int yards)
	{
		if (yards > 0)
			return string.Format(StringTable.efe(805536338), yards);
		// For modes 2 to 4 the four texts form a ladder counted back from -1: -1 gets the mode's
		// highest text and each further yard steps one text down until the first text is reached.
		// With mode 3, -1 gives the third text, -2 the second, -3 and -4 the first. Mode 1 returns
		// the first text for every value of zero or less.
		int mode = SessionState.CurrentLeague.GetPreseasonGames();
		switch (mode)
		{
			case 1:
				return StringTable.efe(805536323);
			
			case 2:
				switch (yards)
				{
					case -4:
					case -3:
					case -2:
						return StringTable.efe(805536323);
					
					case -1:
						return StringTable.efe(805539240);
				}
				
				break;
			
			case 3:
				switch (yards)
				{
					case -4:
					case -3:
						return StringTable.efe(805536323);
					
					case -2:
						return StringTable.efe(805539240);
					
					case -1:
						return StringTable.efe(805539217);
				}
				
				break;
			
			case 4:
				switch (yards)
				{
					case -4:
						return StringTable.efe(805536323);
					
					case -3:
						return StringTable.efe(805539240);
					
					case -2:
						return StringTable.efe(805539217);
					
					case -1:
						return StringTable.efe(805539206);
				}
				
				break;
		}
		
		// Reached for yards of 0 or below -4 under modes 2 to 4, and for any mode outside 1 to 4,
		// which all give an empty string.
		return string.Empty;
	}
	
	/// <summary>
	/// Copies an object graph by serializing it with BinaryFormatter into memory and deserializing
	/// it again, so the clone shares no references with source. Every type reachable from source
	/// must be serializable, or Serialize throws at runtime.
	/// </summary>
	public static T DeepClone<T>(this T source)
	{
		// The test uses the static type T, so a value of a serializable declared type whose fields
		// hold non-serializable objects passes here and fails inside Serialize.
		if (!typeof(T).IsSerializable)
			throw new System.ArgumentException(StringTable.efe(805539311), StringTable.efe(805539266));
		// A null source returns default(T) without serializing. This test follows the type check,
		// so a null of a non-serializable T still throws ArgumentException.
		if (ReferenceEquals(source, null))
			return default(T);
		System.Runtime.Serialization.IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
		Stream stream = new MemoryStream();
		using (stream)
		{
			formatter.Serialize(stream, source);
			// Rewinds to the start so Deserialize reads the bytes just written.
			stream.Seek(0, System.IO.SeekOrigin.Begin);
			return (T)formatter.Deserialize(stream);
		}
	}
	
	/// <summary>
	/// Returns the whole file read with Encoding.Default, the system ANSI code page under the .NET
	/// Framework, or an empty string when the file does not exist, so a missing file and an empty
	/// file look the same to the caller.
	/// </summary>
	public static string ReadFileText(string path)
	{
		if (File.Exists(path))
		{
			using (StreamReader reader = new StreamReader(path, System.Text.Encoding.Default))
			{
				return reader.ReadToEnd();
			}
		}
		
		else
			return string.Empty;
	}
	
	/// <summary>
	/// Hashes the file's bytes with MD5 through a 50000-byte buffered stream and returns the digest
	/// as hex text. The file must exist and be readable, or File.OpenRead throws.
	/// </summary>
	public static string ComputeFileMd5(string path)
	{
		using (System.IO.BufferedStream stream = new System.IO.BufferedStream(File.OpenRead(path), 50000))
		{
			System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
			byte[] hash = md5.ComputeHash(stream);
			// BitConverter.ToString renders the 16 hash bytes as uppercase hex pairs joined by
			// hyphens; Replace then deletes every occurrence of a StringTable entry from that
			// text.
			return System.BitConverter.ToString(hash).Replace(StringTable.efe(805512085), string.Empty);
		}
	}
	
	/// <summary>
	/// Writes a header line and one line per player to a file in the league data folder, with a
	/// column for each Player property carrying a LabelAttribute. Columns are ordered by the
	/// attribute's priority and titled with its label. Fields are joined with a StringTable
	/// separator and written with Encoding.Default, replacing any earlier file of that name.
	/// </summary>
	public static void ExportPlayersToCsv(List<Player> players, string fileName)
	{
		Dictionary<string, string> columns = new Dictionary<string, string>();
		Dictionary<int, PropertyInfo> propertiesByPriority = new Dictionary<int, PropertyInfo>();
		PropertyInfo[] properties = typeof(Player).GetProperties();
		foreach (PropertyInfo property in properties)
		{
			object[] attributes = property.GetCustomAttributes(typeof(LabelAttribute), true);
			if (attributes.Length > 0)
			{
				LabelAttribute label = (LabelAttribute)attributes[0];
				// Priorities serve as dictionary keys, so two labelled properties with the same
				// priority make Add throw ArgumentException.
				propertiesByPriority.Add(label.GetPriority(), property);
			}
		}
		
		string line;
		object value;
		// Looks properties up by priority 0, 1, 2 and onward up to the count, so priorities must
		// run without gaps from zero: labels with priorities 0, 1 and 3 make the lookup for 2
		// throw KeyNotFoundException.
		for (int index = 0; index < propertiesByPriority.Count; index++)
		{
			PropertyInfo property = propertiesByPriority[index];
			object[] attributes = property.GetCustomAttributes(typeof(LabelAttribute), true);
			if (attributes.Length > 0)
			{
				LabelAttribute label = (LabelAttribute)attributes[0];
				columns.Add(property.Name, label.GetLabel());
			}
		}
		
		// The file name joins SessionState.LeagueName, a StringTable entry and fileName, inside
		// GetLeagueDataFolder(), which follows CurrentLeague when one is set. That folder must
		// already exist, or the StreamWriter constructor throws.
		using (System.IO.StreamWriter writer = new StreamWriter(System.IO.Path.Combine(GetLeagueDataFolder(), SessionState.LeagueName + StringTable.efe(805539121) + fileName), false, System.Text.Encoding.Default))
		{
			string header = string.Empty;
			// Header and rows enumerate the same columns.Keys, so each value sits under its own
			// label; the separator goes before every item except the first.
			foreach (string key in columns.Keys)
			{
				if (header.Length > 0)
					header += StringTable.efe(805527853);
				header += columns[key];
			}
			
			writer.WriteLine(header);
			foreach (Player player in players)
			{
				line = string.Empty;
				foreach (string propertyName in columns.Keys)
				{
					// Each value is read by reflection on the player's runtime type. A null value
					// makes ToString below throw NullReferenceException, which stops the export
					// with the lines so far already written.
					value = player.GetType().GetProperty(propertyName).GetValue(player, null);
					if (line.Length > 0)
						line += StringTable.efe(805527853);
					line += value.ToString();
				}
				
				writer.WriteLine(line);
			}
			
			writer.Flush();
			writer.Close();
		}
	}
	
	/// <summary>
	/// Rewrites a text file in place so that every match of two StringTable regex patterns has its
	/// forward slashes turned into backslashes. The whole file is held in memory and read and
	/// written with Encoding.Default; text outside the matches is unchanged.
	/// </summary>
	public static void NormalizeFileLinks(string path)
	{
		System.Windows.Forms.Application.DoEvents();
		StreamReader reader = new StreamReader(path, System.Text.Encoding.Default);
		string content = reader.ReadToEnd();
		reader.Close();
		string pattern = StringTable.efe(805539113);
		// Both passes ignore case and run one after the other, so the second pattern sees the
		// output of the first.
		content = Regex.Replace(content, pattern, FixLinkSlashes, RegexOptions.IgnoreCase);
		pattern = StringTable.efe(805539098);
		content = Regex.Replace(content, pattern, FixLinkSlashes, RegexOptions.IgnoreCase);
		StreamWriter writer = new StreamWriter(path, false, System.Text.Encoding.Default);
		writer.Write(content);
		writer.Close();
	}
	/// <summary>
	/// Regex replacement callback. Group 0 is the whole match, so a match of a/b/c is returned as
	/// a\b\c.
	/// </summary>
	static string FixLinkSlashes(System.Text.RegularExpressions.Match match)
	{
		if (match.Groups[0].Success)
			return match.Groups[0].Value.Replace('/', '\\');
		return match.Groups[0].Value;
	}
	
	/// <summary>
	/// Replaces every occurrence of oldText with newText in a file and writes the result back over
	/// it, using Encoding.Default both ways. string.Replace matches ordinally and case-sensitively,
	/// throws for an empty oldText, and removes the matches when newText is null.
	/// </summary>
	public static void ReplaceTextInFile(string path, string oldText, string newText)
	{
		StreamReader reader = new StreamReader(path, System.Text.Encoding.Default);
		string content = reader.ReadToEnd();
		reader.Close();
		content = content.Replace(oldText, newText);
		StreamWriter writer = new StreamWriter(path, false, System.Text.Encoding.Default);
		writer.Write(content);
		writer.Close();
	}
	
	/// <summary>
	/// Shows the player detail form for playerId modally over owner, blocking until it closes, and
	/// then disposes it.
	/// </summary>
	public static void ShowModalDialog(int playerId, Form owner)
	{
		PlayerDetailForm form = new PlayerDetailForm(playerId, null);
		form.ShowDialog(owner);
		form.Dispose();
	}
	
	/// <summary>
	/// Restores SessionState limits to fixed values: roster size 16, 48 games per season, morale
	/// 60, potential 95, every weight 100, and the min and max rating, age, height, weight, speed
	/// and strength plus MinAwareness to 0. IsPlayerWithinLimits reads these same fields, so its
	/// bounds change with this call.
	/// </summary>
	public static void ResetDefaultRatingLimits()
	{
		SessionState.DefaultRosterSize = 16;
		SessionState.GamesPerSeason = 48;
		SessionState.MinRating = 0;
		SessionState.MaxRating = 0;
		SessionState.MinAge = 0;
		SessionState.MaxAge = 0;
		SessionState.MinHeight = 0;
		SessionState.MaxHeight = 0;
		SessionState.MinWeight = 0;
		SessionState.MaxWeight = 0;
		SessionState.MinSpeed = 0;
		SessionState.MaxSpeed = 0;
		SessionState.MinStrength = 0;
		SessionState.MaxStrength = 0;
		SessionState.MinAwareness = 0;
		SessionState.DefaultMorale = 60;
		SessionState.MaxPotential = 95;
		SessionState.PassingWeight = 100;
		SessionState.RushingWeight = 100;
		SessionState.ReceivingWeight = 100;
		SessionState.BlockingWeight = 100;
		SessionState.PuntingWeight = 100;
		SessionState.KickingWeight = 100;
		SessionState.SpecialTeamsWeight = 100;
		SessionState.CoverageWeight = 100;
		SessionState.PressureWeight = 100;
		SessionState.ReturnWeight = 100;
		SessionState.TackleWeight = 100;
		SessionState.InterceptWeight = 100;
		SessionState.FumbleWeight = 100;
	}
	
	/// <summary>
	/// Returns false at the first value outside its pair of SessionState bounds, checked in the
	/// order written, each attribute against the two fields named on its own line. After
	/// ResetDefaultRatingLimits the thirteen attribute checks accept 0 to 100, Age must lie within
	/// 16 to 60 and Height within 48 to 95; the Experience bounds, StartingWeek and BaseRating, are
	/// not set by that reset.
	/// </summary>
	public static bool IsPlayerWithinLimits(Player player)
	{
		if (player.Strength < SessionState.MinRating || player.Strength > SessionState.PassingWeight)
			return false;
		if (player.Agility < SessionState.MaxRating || player.Agility > SessionState.RushingWeight)
			return false;
		if (player.Arm < SessionState.MinAge || player.Arm > SessionState.ReceivingWeight)
			return false;
		if (player.Speed < SessionState.MaxAge || player.Speed > SessionState.BlockingWeight)
			return false;
		if (player.Hands < SessionState.MinHeight || player.Hands > SessionState.PuntingWeight)
			return false;
		if (player.Intelligence < SessionState.MaxHeight || player.Intelligence > SessionState.KickingWeight)
			return false;
		if (player.Accuracy < SessionState.MinWeight || player.Accuracy > SessionState.SpecialTeamsWeight)
			return false;
		if (player.PassBlocking < SessionState.MaxWeight || player.PassBlocking > SessionState.CoverageWeight)
			return false;
		if (player.RunBlocking < SessionState.MinSpeed || player.RunBlocking > SessionState.PressureWeight)
			return false;
		if (player.Tackling < SessionState.MaxSpeed || player.Tackling > SessionState.ReturnWeight)
			return false;
		if (player.KickDistance < SessionState.MinStrength || player.KickDistance > SessionState.TackleWeight)
			return false;
		if (player.KickAccuracy < SessionState.MaxStrength || player.KickAccuracy > SessionState.InterceptWeight)
			return false;
		if (player.Endurance < SessionState.MinAwareness || player.Endurance > SessionState.FumbleWeight)
			return false;
		if (player.Age < SessionState.DefaultRosterSize || player.Age > SessionState.DefaultMorale)
			return false;
		if (player.Experience < SessionState.StartingWeek || player.Experience > SessionState.BaseRating)
			return false;
		if (player.Height < SessionState.GamesPerSeason || player.Height > SessionState.MaxPotential)
			return false;
		return true;
	}
	
	/// <summary>
	/// Escapes text for XML: the characters &lt;, &gt;, double quote and ampersand become
	/// StringTable replacements, and every character above 159 is written as its decimal code
	/// between a StringTable prefix and a semicolon. All other characters are copied unchanged, and
	/// a null text returns null.
	/// </summary>
	public static string EscapeXml(string text)
	{
		if (text == null)
			return null;
		System.Text.StringBuilder builder = new System.Text.StringBuilder(text.Length);
		// The builder starts at the input length because most characters are copied one for one;
		// only escapes make it grow.
		for (int length = text.Length, index = 0; index < length; index++)
		{
			switch (text[index])
			{
				case '<':
					builder.Append(StringTable.efe(805539084));
					continue;
				
				case '>':
					builder.Append(StringTable.efe(805539193));
					continue;
				
				case '"':
					builder.Append(StringTable.efe(805539186));
					continue;
				
				case '&':
					builder.Append(StringTable.efe(805539169));
					continue;
			}
			
			// é has code 233, so it is written as the StringTable prefix followed by 233 and a
			// semicolon. The code is formatted with the invariant culture so no grouping or locale
			// digits creep in.
			if (text[index] > 159)
			{
				builder.Append(StringTable.efe(805539165));
				int code = text[index];
				builder.Append(code.ToString(System.Globalization.CultureInfo.InvariantCulture));
				builder.Append(';');
			}
			
			else
				builder.Append(text[index]);
		}
		
		return builder.ToString();
	}
	
	/// <summary>
	/// The Personal special folder, the user's documents folder, combined with a StringTable folder
	/// name. GetDataFolder falls back to this same path.
	/// </summary>
	public static string GetDefaultDataFolder()
	{
		return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), StringTable.efe(805536368));
	}
	
	/// <summary>
	/// Uses the saved DataStoragePath setting only when it is non-empty and that directory exists,
	/// otherwise the same path as GetDefaultDataFolder; either way a StringTable subfolder is
	/// appended, and the result is not created here. Most loaders and folder helpers below resolve
	/// their paths through this.
	/// </summary>
	public static string GetDataFolder()
	{
		if (Settings.Default.DataStoragePath != null && !string.IsNullOrEmpty(Settings.Default.DataStoragePath) && Directory.Exists(Settings.Default.DataStoragePath))
			return System.IO.Path.Combine(Settings.Default.DataStoragePath, StringTable.efe(805536368));
		else
			return System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), StringTable.efe(805536368));
	}
	
	/// <summary>
	/// Stores the new base path in user settings and saves at once so it survives a restart.
	/// GetDataFolder ignores it until that directory exists.
	/// </summary>
	public static void SetDataStoragePath(string path)
	{
		Settings.Default.DataStoragePath = path;
		Settings.Default.Save();
	}
	
	/// <summary>
	/// Walks a directory tree, files before subfolders, rewriting text files in place. Files with
	/// one extension get the league's web root alias replaced by its data directory and their links
	/// normalized; files with a second extension get one fixed text replacement.
	/// SessionState.CurrentLeague must be set.
	/// </summary>
	public static void ProcessDirectoryFiles(System.IO.DirectoryInfo directory)
	{
		foreach (System.IO.FileInfo file in directory.GetFiles())
		{
			System.Windows.Forms.Application.DoEvents();
			// FileInfo.Extension includes the leading dot and == compares ordinally, so an
			// extension differing only in letter case is skipped.
			if (file.Extension == StringTable.efe(805525866))
			{
				// Alias replacement runs before link normalization, so the regex patterns see the
				// text with the alias already replaced.
				ReplaceTextInFile(file.FullName, SessionState.CurrentLeague.GetWebRootAlias(), SessionState.CurrentLeague.GetDataDirectory());
				NormalizeFileLinks(file.FullName);
			}
			
			if (file.Extension == StringTable.efe(805539156))
				ReplaceTextInFile(file.FullName, StringTable.efe(805520890), StringTable.efe(805539137));
		}
		
		foreach (System.IO.DirectoryInfo subDirectory in directory.GetDirectories())
			ProcessDirectoryFiles(subDirectory);
	}
	
	/// <summary>
	/// Copies source into target recursively, overwriting existing files, and rewrites the league's
	/// web root alias inside copied files of two extensions. For most leagues the alias becomes the
	/// alias plus a StringTable infix plus backupNumber; for Sandbox and Career leagues it becomes
	/// a numbered folder path, and links in those copies are normalized too.
	/// </summary>
	public static void BackupDirectoryTree(System.IO.DirectoryInfo source, System.IO.DirectoryInfo target, int backupNumber)
	{
		System.Windows.Forms.Application.DoEvents();
		string replacement = SessionState.CurrentLeague.GetWebRootAlias() + StringTable.efe(805539001) + System.Convert.ToString(backupNumber);
		// Sandbox and Career use a file-system path instead: league data folder, a StringTable
		// subfolder, then backupNumber, so backup 3 points at a folder named 3 there.
		if (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Sandbox || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career)
			replacement = System.IO.Path.Combine(System.IO.Path.Combine(GetLeagueDataFolder(), StringTable.efe(805538985)), System.Convert.ToString(backupNumber));
		if (!System.IO.Directory.Exists(target.FullName))
			System.IO.Directory.CreateDirectory(target.FullName);
		foreach (System.IO.FileInfo file in source.GetFiles())
		{
			System.Windows.Forms.Application.DoEvents();
			// The copy is made first and then edited, so source files stay untouched. Overwrite is
			// true, so running the same backup number again replaces the earlier copies.
			file.CopyTo(System.IO.Path.Combine(target.ToString(), file.Name), true);
			if (file.Extension == StringTable.efe(805525866) || file.Extension == StringTable.efe(805539156))
			{
				ReplaceTextInFile(System.IO.Path.Combine(target.ToString(), file.Name), SessionState.CurrentLeague.GetWebRootAlias(), replacement);
				if (SessionState.CurrentLeague.GetLeagueType() == LeagueType.Sandbox || SessionState.CurrentLeague.GetLeagueType() == LeagueType.Career)
					NormalizeFileLinks(System.IO.Path.Combine(target.ToString(), file.Name));
			}
		}
		
		foreach (System.IO.DirectoryInfo subDirectory in source.GetDirectories())
		{
			// CreateSubdirectory returns the existing folder when it is already there, so reruns
			// do not fail; recursion carries the same backupNumber to every level.
			System.IO.DirectoryInfo targetSubDirectory = target.CreateSubdirectory(subDirectory.Name);
			BackupDirectoryTree(subDirectory, targetSubDirectory, backupNumber);
		}
	}
	
	/// <summary>
	/// Formats value with a StringTable format string under the invariant culture, so the decimal
	/// separator is the same whatever the user's regional settings.
	/// </summary>
	public static string FormatNumber(double value)
	{
		return string.Format(System.Globalization.CultureInfo.InvariantCulture, StringTable.efe(805538963), value);
	}
	
	/// <summary>
	/// Copies default files from four resource subfolders into the current league's content folder,
	/// then writes CurrentLeague.GetCustomCss() into a file there. CopyTo with overwrite false
	/// throws IOException when a target file already exists, so this suits a newly created league.
	/// CreateLeagueFolders must run first, since the first three target folders are not created
	/// here.
	/// </summary>
	public static void CopyDefaultFilesToUserFolder()
	{
		System.IO.DirectoryInfo sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805521703)));
		// The first group is matched with its own StringTable search pattern; the other three
		// groups share a second pattern.
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805538958)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(GetLeagueDataFolder(), StringTable.efe(805521706)), StringTable.efe(805521703));
			file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), false);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539066)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(GetLeagueDataFolder(), StringTable.efe(805521706)), StringTable.efe(805539066));
			file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), false);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(GetLeagueDataFolder(), StringTable.efe(805521706)), StringTable.efe(805539042));
			file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), false);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805521703)));
		// Creates the nested resource folder when it is missing, so GetFiles below does not throw
		// DirectoryNotFoundException on an install without it.
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805521703))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805521703)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetLeagueDataFolder(), StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805521703));
			// This nested target is not among the folders CreateLeagueFolders makes, so it is
			// created here before the first copy into it.
			if (!System.IO.Directory.Exists(targetFolder))
				System.IO.Directory.CreateDirectory(targetFolder);
			file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), false);
		}
		
		// The custom text replaces any earlier file of that name. It is skipped when no league is
		// current, while the copies above still ran, with GetLeagueDataFolder falling back to
		// SessionState.LeagueName.
		if (SessionState.CurrentLeague != null)
		{
			string infoFile = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetLeagueDataFolder(), StringTable.efe(805521706)), StringTable.efe(805521703)), StringTable.efe(805521682));
			using (StreamWriter writer = new StreamWriter(infoFile, false, System.Text.Encoding.Default))
				writer.Write(SessionState.CurrentLeague.GetCustomCss());
		}
	}
	
	/// <summary>
	/// Adds default files missing from a league's content folder, leaving existing copies as they
	/// are: each file is copied only when its name is absent from the target. The copy targets come
	/// from the leagueName argument, and a fifth nested group is covered, with both its source and
	/// target folders created when needed.
	/// </summary>
	public static void SyncDefaultFilesIntoFolder(string leagueName)
	{
		string leaguesFolder = System.IO.Path.Combine(GetDataFolder(), StringTable.efe(805525384));
		string leagueFolder = System.IO.Path.Combine(leaguesFolder, leagueName);
		System.IO.DirectoryInfo sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805521703)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805538958)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805521703));
			// The Exists test means user-edited copies are kept and only default files new to this
			// league are added; overwrite true only matters if a file appears between the test and
			// the copy.
			if (!System.IO.File.Exists(System.IO.Path.Combine(targetFolder, file.Name)))
				file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539066)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539066));
			if (!System.IO.File.Exists(System.IO.Path.Combine(targetFolder, file.Name)))
				file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042));
			if (!System.IO.File.Exists(System.IO.Path.Combine(targetFolder, file.Name)))
				file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805521703)));
		// Both the resource side and the league side of the nested folder are created before
		// copying, so a league made before these folders existed can still be brought up to date.
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805521703))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805521703)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805521703))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805521703)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805521703));
			if (!System.IO.File.Exists(System.IO.Path.Combine(targetFolder, file.Name)))
				file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805539025)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805539025))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805539025)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805539025))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805539025)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805539025));
			if (!System.IO.File.Exists(System.IO.Path.Combine(targetFolder, file.Name)))
				file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		// The custom file is rewritten on every call from CurrentLeague.GetCustomCss(), at a path
		// built from GetLeagueDataFolder().
		if (SessionState.CurrentLeague != null)
		{
			string infoFile = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetLeagueDataFolder(), StringTable.efe(805521706)), StringTable.efe(805521703)), StringTable.efe(805521682));
			using (StreamWriter writer = new StreamWriter(infoFile, false, System.Text.Encoding.Default))
				writer.Write(SessionState.CurrentLeague.GetCustomCss());
		}
	}
	
	/// <summary>
	/// Same folders and groups as SyncDefaultFilesIntoFolder, except that the first group is always
	/// copied with overwrite, resetting those files to the defaults while files in the other groups
	/// are kept when already present.
	/// </summary>
	public static void CopyFilesToFolder(string leagueName)
	{
		string leaguesFolder = System.IO.Path.Combine(GetDataFolder(), StringTable.efe(805525384));
		string leagueFolder = System.IO.Path.Combine(leaguesFolder, leagueName);
		System.IO.DirectoryInfo sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805521703)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805538958)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805521703));
			// No Exists test here: every file of the first group replaces the league's copy.
			file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539066)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539066));
			if (!System.IO.File.Exists(System.IO.Path.Combine(targetFolder, file.Name)))
				file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042));
			if (!System.IO.File.Exists(System.IO.Path.Combine(targetFolder, file.Name)))
				file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805521703)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805521703))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805521703)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805521703))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805521703)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805521703));
			if (!System.IO.File.Exists(System.IO.Path.Combine(targetFolder, file.Name)))
				file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		sourceFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805539025)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805539025))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539042)), StringTable.efe(805539025)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805539025))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805539025)));
		foreach (System.IO.FileInfo file in sourceFolder.GetFiles(StringTable.efe(805539048)))
		{
			string targetFolder = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706)), StringTable.efe(805539042)), StringTable.efe(805539025));
			if (!System.IO.File.Exists(System.IO.Path.Combine(targetFolder, file.Name)))
				file.CopyTo(System.IO.Path.Combine(targetFolder, file.Name), true);
		}
		
		if (SessionState.CurrentLeague != null)
		{
			string infoFile = System.IO.Path.Combine(System.IO.Path.Combine(System.IO.Path.Combine(GetLeagueDataFolder(), StringTable.efe(805521706)), StringTable.efe(805521703)), StringTable.efe(805521682));
			using (StreamWriter writer = new StreamWriter(infoFile, false, System.Text.Encoding.Default))
				writer.Write(SessionState.CurrentLeague.GetCustomCss());
		}
	}
	
	/// <summary>
	/// Returns a StringTable warning when IsLicenseValid fails and an empty string otherwise. It
	/// can show message boxes through that call.
	/// </summary>
	public static string GetLicenseWarning()
	{
		if (!IsLicenseValid())
			return StringTable.efe(805539023);
		return string.Empty;
	}
	
	/// <summary>
	/// Reads the protection status and sets SessionState.AutoPick from it. A status of 0 or below
	/// sets AutoPick from whether a ProtectionApi parameter is non-empty, shows a message box when
	/// it is empty, and returns an empty string. A positive status clears AutoPick, shows an error
	/// and returns a StringTable text, so a non-empty result marks the positive branch.
	/// </summary>
	public static string CheckAndShowLicenseStatus()
	{
		int status = GetLicenseStatusCode();
		if (status <= 0)
		{
			string parameter = ProtectionApi.GetParameter(StringTable.efe(805538859));
			if (!string.IsNullOrEmpty(parameter))
			{
				SessionState.AutoPick = true;
				return string.Empty;
			}
			
			else
			{
				SessionState.AutoPick = false;
				MessageBox.Show(StringTable.efe(805538833));
			}
			
			return string.Empty;
		}
		
		else
		{
			SessionState.AutoPick = false;
			// Status 4 has its own StringTable text; any other positive status shows
			// ProtectionApi's message for that code, trimmed.
			MessageBox.Show(status == 4 ? StringTable.efe(805538934) : ProtectionApi.GetErrorMessage(status).Trim());
		}
		
		return StringTable.efe(805538895);
	}
	
	/// <summary>
	/// Passes key to ProtectionApi.Deactivate together with a StringTable identifier. Any non-zero
	/// result returns a StringTable message; zero returns an empty string.
	/// </summary>
	public static string CheckLicenseKey(string key)
	{
		int result = ProtectionApi.Deactivate(StringTable.efe(805539762), key);
		if (result != 0)
			return StringTable.efe(805539788);
		return string.Empty;
	}
	
	/// <summary>
	/// Hashes a file in the startup folder through ProtectionApi.ComputeFileMd5 and compares the
	/// text with a stored StringTable value, returning true only when they are equal by ordinal
	/// comparison. Problems on the way are reported to the user in message boxes before the
	/// comparison runs.
	/// </summary>
	public static bool IsLicenseValid()
	{
		string hash = string.Empty;
		try
		{
			hash = ProtectionApi.ComputeFileMd5(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar, StringTable.efe(805539600)));
		}
		
		catch (Exception exception)
		{
			// An exception while hashing is shown in a message box and leaves hash empty, which
			// triggers the error box below as well.
			MessageBox.Show(exception.Message);
		}
		
		if (hash == string.Empty)
			MessageBox.Show(StringTable.efe(805539598), StringTable.efe(805539680), MessageBoxButtons.OK, MessageBoxIcon.Error);
		if (hash != StringTable.efe(805539676))
			return false;
		return true;
	}
	
	/// <summary>
	/// Returns ProtectionApi.ProtectionOk's code for a StringTable identifier and two zero
	/// arguments. CheckAndShowLicenseStatus splits on this value: 0 or below takes its first
	/// branch, positive values the error branch.
	/// </summary>
	public static int GetLicenseStatusCode()
	{
		return ProtectionApi.ProtectionOk(StringTable.efe(805539762), 0, 0);
	}
	
	/// <summary>
	/// Path of the current league's folder: data folder, a StringTable leagues subfolder, then
	/// CurrentLeague's name or, with no current league, SessionState.LeagueName. Only the data
	/// folder itself is created here; the leagues and league folders come from CreateLeagueFolders.
	/// </summary>
	public static string GetLeagueDataFolder()
	{
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		return System.IO.Path.Combine(System.IO.Path.Combine(dataFolder, StringTable.efe(805525384)), SessionState.CurrentLeague != null ? SessionState.CurrentLeague.GetLeagueName() : SessionState.LeagueName);
	}
	
	/// <summary>
	/// Same layout as GetLeagueDataFolder but always named from SessionState.LeagueName, even when
	/// CurrentLeague is set, so the two paths differ whenever those names differ.
	/// </summary>
	public static string GetLeagueDataFilePath()
	{
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		return System.IO.Path.Combine(System.IO.Path.Combine(dataFolder, StringTable.efe(805525384)), SessionState.LeagueName);
	}
	
	/// <summary>
	/// Finds the folder holding the default resource subfolder by probing for a marker file, the
	/// same file LoadNicknameList reads: the startup folder first, then the per-user local
	/// application data path, and the startup folder again as the fallback. The result ends with a
	/// directory separator.
	/// </summary>
	public static string GetResourceFolder()
	{
		string checkFile = System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar, StringTable.efe(805510312)), StringTable.efe(805539509));
		if (System.IO.File.Exists(checkFile))
			return System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
		// Application.LocalUserAppDataPath includes company, product and version, so each
		// installed version probes its own per-user folder.
		checkFile = System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.LocalUserAppDataPath, StringTable.efe(805510312)), StringTable.efe(805539509));
		if (System.IO.File.Exists(checkFile))
			return System.Windows.Forms.Application.LocalUserAppDataPath + System.IO.Path.DirectorySeparatorChar;
		return System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar;
	}
	
	/// <summary>
	/// Draws an integer within min and max from the shared generator using
	/// SeededRandom.NextInRange. When min exceeds max, min is returned without drawing a number.
	/// </summary>
	public static int NextIntBetween(int min, int max)
	{
		if (min > max)
			return min;
		return random.NextInRange(min, max);
	}
	
	/// <summary>
	/// Scales NextDouble linearly onto the range: min 10, max 20 and a draw of 0.25 give 12.5. min
	/// above max returns min.
	/// </summary>
	public static double NextDoubleBetween(double min, double max)
	{
		if (min > max)
			return min;
		return (max - min) * random.NextDouble() + min;
	}
	
	/// <summary>
	/// Bell-shaped draw over a range from a Box-Muller style transform of a single uniform sample,
	/// centred on the midpoint with a spread of 0.15 of the width. The result is not held within
	/// min and max; a negative result is mirrored about zero.
	/// </summary>
	public static double NextGaussianBetween(double min, double max)
	{
		if (min > max)
			return min;
		// The same sample feeds both the logarithm and the cosine. If NextDouble yields 0, Log
		// returns negative infinity and the result becomes infinite.
		double sample = random.NextDouble();
		// 6.28 approximates two pi. With sample 0.5: sqrt(-2 ln 0.5) is about 1.177 and cos(3.14)
		// about -1, so gaussian is 0.5 - 0.177 = 0.323 and a range of 0 to 100 yields about 32.3.
		double gaussian = .5 + .15 * (Math.Sqrt(-2 * Math.Log(sample)) * Math.Cos(6.28 * sample));
		double result = (max - min) * gaussian + min;
		// Only values below zero are flipped; a result above max, or below min yet still positive,
		// is returned as it is.
		if (result < 0)
			result *= -1;
		return result;
	}
	
	/// <summary>
	/// Integer form of NextGaussianBetween. Convert.ToInt32 rounds halves to even, so 32.5 becomes
	/// 32 and 33.5 becomes 34; an infinite or out-of-range double makes it throw OverflowException.
	/// </summary>
	public static int NextGaussianInt(int min, int max)
	{
		if (min > max)
			return min;
		double result = NextGaussianBetween(System.Convert.ToDouble(min), System.Convert.ToDouble(max));
		return System.Convert.ToInt32(result);
	}
	
	/// <summary>
	/// Creates count instances of type with the same constructor arguments and returns them as a
	/// typed array; a count of zero or less gives an empty array. arguments must match a
	/// constructor of type, or Activator.CreateInstance throws.
	/// </summary>
	public static Array CreateInstances(int count, Type type, object[] arguments)
	{
		ArrayList instances = new ArrayList(count);
		while (count-- > 0)
			instances.Add(Activator.CreateInstance(type, arguments));
		// ArrayList.ToArray(type) builds an array whose element type is type, so the caller can
		// cast the result to that array type.
		return instances.ToArray(type);
	}
	
	/// <summary>
	/// Returns a base rating for a position and attribute from fixed thirteen-entry tables, one per
	/// position group; guards, tackles and centers share one table. The attribute's numeric value
	/// is the array index, so PlayerAttribute values must run 0 to 12. A position without a table,
	/// such as Position.None, throws.
	/// </summary>
	public static int GetBaseAttributeRating(Position position, PlayerAttribute attribute, PlayerFlags flags)
	{
		int[] ratings;
		switch (position)
		{
			case Position.QB:
				ratings = new int[] { 60, 70, 90, 70, 25, 90, 90, 0, 0, 30, 0, 0, 90 };
				break;
			
			case Position.RB:
				ratings = new int[] { 80, 90, 30, 92, 70, 65, 30, 40, 40, 40, 0, 0, 88 };
				break;
			
			case Position.FB:
				ratings = new int[] { 85, 70, 0, 85, 65, 65, 0, 50, 62, 40, 0, 0, 85 };
				break;
			
			case Position.WR:
				ratings = new int[] { 60, 90, 0, 88, 90, 70, 0, 27, 35, 40, 0, 0, 90 };
				break;
			
			case Position.TE:
				ratings = new int[] { 70, 75, 0, 70, 80, 70, 0, 53, 57, 50, 0, 0, 84 };
				break;
			
			case Position.G:
			case Position.T:
			case Position.C:
				ratings = new int[] { 90, 60, 0, 60, 25, 75, 0, 75, 85, 50, 0, 0, 75 };
				break;
			
			case Position.DT:
				ratings = new int[] { 80, 60, 0, 60, 45, 65, 0, 0, 0, 70, 0, 0, 75 };
				break;
			
			case Position.DE:
				ratings = new int[] { 80, 65, 0, 75, 45, 65, 0, 0, 0, 70, 0, 0, 75 };
				break;
			
			case Position.LB:
				ratings = new int[] { 75, 80, 0, 80, 50, 70, 0, 0, 0, 85, 0, 0, 85 };
				break;
			
			case Position.CB:
				ratings = new int[] { 55, 88, 0, 88, 65, 65, 0, 0, 0, 55, 0, 0, 85 };
				break;
			
			case Position.FS:
				ratings = new int[] { 62, 86, 0, 87, 66, 70, 0, 0, 0, 75, 0, 0, 90 };
				break;
			
			case Position.SS:
				ratings = new int[] { 70, 87, 0, 85, 65, 65, 0, 0, 0, 75, 0, 0, 90 };
				break;
			
			case Position.K:
				ratings = new int[] { 36, 52, 30, 55, 30, 75, 0, 0, 0, 30, 90, 90, 100 };
				break;
			
			case Position.P:
				ratings = new int[] { 40, 55, 30, 65, 30, 70, 0, 0, 0, 30, 90, 85, 100 };
				break;
			
			default:
				throw new Exception(StringTable.efe(805539480));
		}
		
		// The RunningQB flag swaps in its own table after the position switch, whatever the
		// position, so any player carrying the flag gets this table.
		if ((flags & PlayerFlags.RunningQB) == PlayerFlags.RunningQB)
			ratings = new int[] { 55, 75, 85, 90, 25, 90, 85, 0, 0, 30, 0, 0, 90 };
		// A QB with attribute value 2 reads the third entry, 90; with RunningQB set the same
		// lookup gives 85.
		return ratings[(short)attribute];
	}
	
	/// <summary>
	/// Appends every line of a first-name file to SessionState.FirstNames, reading the copy in the
	/// data folder when it exists and otherwise the default under the resource folder. The list is
	/// not cleared first, so a second call duplicates every name, and blank lines become empty
	/// names.
	/// </summary>
	public static void LoadFirstNames()
	{
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		// The choice is made on each call, so a file dropped into the data folder overrides the
		// shipped default from the next load on.
		string filePath = System.IO.Path.Combine(System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805539460))) ? dataFolder : System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539460));
		StreamReader reader = new StreamReader(filePath, System.Text.Encoding.Default);
		string line = string.Empty;
		// line starts empty so the loop runs at least once; ReadLine returns null at the end of
		// the file, which ends the loop and is skipped by the inner test.
		while (line != null)
		{
			line = reader.ReadLine();
			if (line != null)
				SessionState.FirstNames.Add(line);
		}
		
		reader.Close();
	}
	
	/// <summary>
	/// Same data-folder-first lookup and append behavior as LoadFirstNames, filling
	/// SessionState.LastNames.
	/// </summary>
	public static void LoadLastNames()
	{
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		string filePath = System.IO.Path.Combine(System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805539575))) ? dataFolder : System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539575));
		StreamReader reader = new StreamReader(filePath, System.Text.Encoding.Default);
		string line = string.Empty;
		while (line != null)
		{
			line = reader.ReadLine();
			if (line != null)
				SessionState.LastNames.Add(line);
		}
		
		reader.Close();
	}
	
	/// <summary>
	/// Same lookup and append pattern, filling SessionState.CoachNames from the file
	/// GetResourceFolder also probes as its marker.
	/// </summary>
	public static void LoadNicknameList()
	{
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		string filePath = System.IO.Path.Combine(System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805539509))) ? dataFolder : System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539509));
		StreamReader reader = new StreamReader(filePath, System.Text.Encoding.Default);
		string line = string.Empty;
		while (line != null)
		{
			line = reader.ReadLine();
			if (line != null)
				SessionState.CoachNames.Add(line);
		}
		
		reader.Close();
	}
	
	/// <summary>
	/// Same lookup and append pattern; this one fills SessionState.PlayerNames.
	/// </summary>
	public static void LoadCollegeList()
	{
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		string filePath = System.IO.Path.Combine(System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805539545))) ? dataFolder : System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539545));
		StreamReader reader = new StreamReader(filePath, System.Text.Encoding.Default);
		string line = string.Empty;
		while (line != null)
		{
			line = reader.ReadLine();
			if (line != null)
				SessionState.PlayerNames.Add(line);
		}
		
		reader.Close();
	}
	
	/// <summary>
	/// Same lookup and append pattern; this one fills SessionState.SchoolNames.
	/// </summary>
	public static void LoadTeamNameList()
	{
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		string filePath = System.IO.Path.Combine(System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805539533))) ? dataFolder : System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539533));
		StreamReader reader = new StreamReader(filePath, System.Text.Encoding.Default);
		string line = string.Empty;
		while (line != null)
		{
			line = reader.ReadLine();
			if (line != null)
				SessionState.SchoolNames.Add(line);
		}
		
		reader.Close();
	}
	
	/// <summary>
	/// Parses the playbook XML into Playbook objects appended to SessionState.Playbooks. Each slot
	/// gets its formation's starting actions from GetFormationActions, then actions from its child
	/// elements, with one order counter running through the slot. A missing or malformed required
	/// attribute throws and stops the load, keeping the playbooks already added.
	/// </summary>
	public static void LoadPlaybooks()
	{
		System.Xml.XmlDocument document = new System.Xml.XmlDocument();
		// XmlResolver set to null keeps Load from fetching DTDs or external entities the file
		// refers to.
		document.XmlResolver = null;
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		// The data folder copy of the playbook file wins over the resource default of the same
		// name.
		document.Load(System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805539390))) ? System.IO.Path.Combine(dataFolder, StringTable.efe(805539390)) : System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805539390)));
		System.Xml.XmlNodeList playbookNodes = document.GetElementsByTagName(StringTable.efe(805539374));
		if (playbookNodes != null)
		{
			foreach (System.Xml.XmlNode playbookNode in playbookNodes)
			{
				if (playbookNode.Attributes != null)
				{
					Playbook playbook = new Playbook();
					// Attributes[...] returns null for a missing attribute, so a playbook without
					// its name or type attribute throws NullReferenceException here.
					playbook.Name = playbookNode.Attributes[StringTable.efe(805503984)].Value;
					playbook.Type = playbookNode.Attributes[StringTable.efe(805535368)].Value;
					// SelectNodes evaluates a StringTable XPath against this playbook node to find
					// its plays.
					System.Xml.XmlNodeList playNodes = playbookNode.SelectNodes(StringTable.efe(805539336));
					if (playNodes != null)
					{
						foreach (System.Xml.XmlNode playNode in playNodes)
						{
							if (playNode.Attributes != null)
							{
								Play play = new Play();
								play.Name = playNode.Attributes[StringTable.efe(805503984)].Value;
								// The type attribute is optional on a play; when absent, play.Type
								// keeps the value Play starts with.
								if (playNode.Attributes[StringTable.efe(805535368)] != null)
									play.Type = playNode.Attributes[StringTable.efe(805535368)].Value;
								// Enum.Parse here is case-sensitive and accepts a member name or a
								// number; an unknown name throws ArgumentException.
								play.Formation = (Formation)Enum.Parse(typeof(Formation), playNode.Attributes[StringTable.efe(805539451)].Value);
								if (playNode.Attributes[StringTable.efe(805539435)] != null)
								{
									int frequency;
									// Frequency falls back to 1 when the attribute is missing, not
									// an integer, or 0; negative numbers are kept as given.
									if (!int.TryParse(playNode.Attributes[StringTable.efe(805539435)].Value, out frequency))
										frequency = 1;
									if (frequency == 0)
										frequency = 1;
									play.Frequency = frequency;
								}
								
								else
									play.Frequency = 1;
								System.Xml.XmlNodeList slotNodes = playNode.SelectNodes(StringTable.efe(805539428));
								if (slotNodes != null)
								{
									foreach (System.Xml.XmlNode slotNode in slotNodes)
									{
										if (slotNode.Attributes != null)
										{
											Slot slot = new Slot();
											// The slot id is required and must be an integer. It
											// also selects the formation's starting action below,
											// which exists only for ids 0 to 10.
											slot.SlotID = int.Parse(slotNode.Attributes[StringTable.efe(805539409)].Value);
											// Slot.Action becomes an empty string when its
											// attribute is absent.
											slot.Action = slotNode.Attributes[StringTable.efe(805539400)] != null ? slotNode.Attributes[StringTable.efe(805539400)].Value : string.Empty;
											// BallCarrierPct defaults to 0 when absent; a present
											// but non-numeric value throws FormatException.
											slot.BallCarrierPct = slotNode.Attributes[StringTable.efe(805539399)] != null ? int.Parse(slotNode.Attributes[StringTable.efe(805539399)].Value) : 0;
											System.Xml.XmlNodeList actionNodes = slotNode.SelectNodes(StringTable.efe(805538225));
											// order restarts at 0 for each slot and is passed by
											// reference, so formation actions take the first
											// numbers and XML actions continue after them: in D43
											// slot 2 the two formation actions get 0 and 1, and
											// the first XML action gets 2.
											int order = 0;
											slot.Actions.AddRange(GetFormationActions(play.Formation, slot.SlotID, ref order));
											if (actionNodes != null)
											{
												foreach (System.Xml.XmlNode actionNode in actionNodes)
												{
													if (actionNode.Attributes != null)
													{
														string actionType = actionNode.Attributes[StringTable.efe(805535368)].Value;
														// Three action types are read straight from X, Y and
														// delay attributes, each defaulting to 0 when
														// absent; any other type is taken as a route name
														// and expanded by GetRouteActions, which adds
														// nothing for a name it does not know.
														if (actionType == StringTable.efe(805538211) || actionType == StringTable.efe(805538204) || actionType == StringTable.efe(805538184))
														{
															Action action = new Action();
															action.Complete = false;
															action.Order = order;
															action.Type = actionType;
															action.X = actionNode.Attributes[StringTable.efe(805538180)] != null ? int.Parse(actionNode.Attributes[StringTable.efe(805538180)].Value) : 0;
															action.Y = actionNode.Attributes[StringTable.efe(805538291)] != null ? int.Parse(actionNode.Attributes[StringTable.efe(805538291)].Value) : 0;
															// The delay attribute is looked up under the same
															// StringTable entry as the third directly read
															// action type.
															action.Delay = actionNode.Attributes[StringTable.efe(805538184)] != null ? int.Parse(actionNode.Attributes[StringTable.efe(805538184)].Value) : 0;
															slot.Actions.Add(action);
															// Incremented here only for direct actions; route
															// expansion advances order itself through its ref
															// parameter.
															order++;
														}
														
														else
															slot.Actions.AddRange(GetRouteActions(actionType, ref order));
													}
												}
											}
											
											// Slots are added in document order.
											play.Slots.Add(slot);
										}
									}
								}
								
								playbook.AddPlay(play);
							}
						}
					}
					
					// Appended without clearing, so loading twice duplicates every playbook.
					SessionState.Playbooks.Add(playbook);
				}
			}
		}
	}
	
	/// <summary>
	/// Returns the starting actions for one slot of a formation, each built with a fixed
	/// StringTable type and two per-slot offsets and numbered from the caller's order counter.
	/// Slots 0 to 10 are defined for each formation handled; another formation or slot id returns
	/// an empty list and leaves order unchanged. Each if tests a different formation, so at most
	/// one block adds actions.
	/// </summary>
	static System.Collections.Generic.IEnumerable<Action> GetFormationActions(Formation formation, int slotId, ref int order)
	{
		List<Action> actions = new List<Action>();
		// Kicking formations share one layout whose second offset is negative for every slot; the
		// receiving formations below use positive ones.
		if (formation == Formation.Kickoff || formation == Formation.Punt || formation == Formation.FG)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -12));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -3, -6));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 3, -6));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -12, -2));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, -2));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -2));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, -2));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 12, -2));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -18, -2));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, -2));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, -2));
					break;
			}
		}
		
		// Return and field-goal defense formations share one layout, with every second offset
		// positive.
		if (formation == Formation.KickoffReturn || formation == Formation.PuntReturn || formation == Formation.FGDefense)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -18, 2));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, 2));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 18, 2));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -24, 15));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -16, 15));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 16, 15));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 24, 15));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, 15));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, 15));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -5, 25));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 5, 25));
					break;
			}
		}
		
		// ProSet, IFormation, Spread and Shotgun use identical offsets for slots 3 to 10 and
		// differ only in slots 0 to 2; TwoTE matches them only for slots 6 to 10.
		if (formation == Formation.ProSet)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -3));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -5, -15));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 5, -15));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, -2));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, -2));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 18, -6));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, -2));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -3, -2));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -2));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 3, -2));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, -2));
					break;
			}
		}
		
		if (formation == Formation.IFormation)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -3));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -9));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -12));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, -2));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, -2));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 18, -6));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, -2));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -3, -2));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -2));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 3, -2));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, -2));
					break;
			}
		}
		
		if (formation == Formation.Spread)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -3));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -15, -6));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -24, -2));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, -2));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, -2));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 18, -6));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, -2));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -3, -2));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -2));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 3, -2));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, -2));
					break;
			}
		}
		
		if (formation == Formation.Shotgun)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -15));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, -9));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, -9));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, -2));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, -2));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 18, -6));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, -2));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -3, -2));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -2));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 3, -2));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, -2));
					break;
			}
		}
		
		if (formation == Formation.TwoTE)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -3));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -5, -15));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -9, -2));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 9, -6));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, -6));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, -2));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, -2));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -3, -2));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, -2));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 3, -2));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, -2));
					break;
			}
		}
		
		// Some defensive formations give linemen a second action, of the StringTable type also
		// used as the delay attribute, numbered right after the first: D43, Nickel, Dime and
		// Cover2 for slots 2 and 3, D34 for slot 1. Its first integer is 3 in D43, D34 and Cover2
		// and 2 in Nickel and Dime.
		if (formation == Formation.D43)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -12, 2));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 12, 2));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, 2));
					actions.Add(new Action(false, StringTable.efe(805538184), order++, 3, 0, 0));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, 2));
					actions.Add(new Action(false, StringTable.efe(805538184), order++, 3, 0, 0));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, 15));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 9, 12));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -9, 12));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, 30));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, 30));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -10, 45));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 12, 12));
					break;
			}
		}
		
		if (formation == Formation.D34)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -12, 2));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, 2));
					actions.Add(new Action(false, StringTable.efe(805538184), order++, 3, 0, 0));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 12, 2));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -9, 15));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -3, 15));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 3, 15));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 9, 15));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, 30));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, 30));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -10, 45));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 12, 12));
					break;
			}
		}
		
		if (formation == Formation.Nickel)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -12, 2));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 12, 2));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, 2));
					actions.Add(new Action(false, StringTable.efe(805538184), order++, 2, 0, 0));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, 2));
					actions.Add(new Action(false, StringTable.efe(805538184), order++, 2, 0, 0));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, 18));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 9, 15));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -9, 15));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, 30));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, 30));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -10, 45));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 12, 30));
					break;
			}
		}
		
		if (formation == Formation.Dime)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -12, 2));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 12, 2));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, 2));
					actions.Add(new Action(false, StringTable.efe(805538184), order++, 2, 0, 0));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, 2));
					actions.Add(new Action(false, StringTable.efe(805538184), order++, 2, 0, 0));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, 18));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 9, 30));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -9, 30));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, 24));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, 24));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -15, 45));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 15, 45));
					break;
			}
		}
		
		if (formation == Formation.Cover2)
		{
			switch (slotId)
			{
				case 0:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -12, 2));
					break;
				
				case 1:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 12, 2));
					break;
				
				case 2:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -6, 2));
					actions.Add(new Action(false, StringTable.efe(805538184), order++, 3, 0, 0));
					break;
				
				case 3:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 6, 2));
					actions.Add(new Action(false, StringTable.efe(805538184), order++, 3, 0, 0));
					break;
				
				case 4:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 0, 15));
					break;
				
				case 5:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 9, 15));
					break;
				
				case 6:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -9, 15));
					break;
				
				case 7:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -45, 30));
					break;
				
				case 8:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 45, 30));
					break;
				
				case 9:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, -10, 45));
					break;
				
				case 10:
					actions.Add(new Action(false, StringTable.efe(805538204), order++, 0, 10, 24));
					break;
			}
		}
		
		// The list is built eagerly, so the caller's order has already advanced by the number of
		// returned actions when this returns.
		return actions;
	}
	
	/// <summary>
	/// Expands a route name into one to three actions with fixed offsets, numbered from the
	/// caller's order counter. Most actions share one StringTable type; two routes open with a
	/// different type, and several add a second action of the delay type. A name matching no branch
	/// returns an empty list and leaves order unchanged.
	/// </summary>
	static System.Collections.Generic.IEnumerable<Action> GetRouteActions(string route, ref int order)
	{
		List<Action> actions = new List<Action>();
		// Branches compare with ordinal, case-sensitive ==, so a route name in the playbook file
		// must match its StringTable entry exactly.
		if (route == StringTable.efe(805538286))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, -6));
		}
		else if (route == StringTable.efe(805538263))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, -12));
			actions.Add(new Action(false, StringTable.efe(805538184), order++, 3, 0, 0));
		}
		else if (route == StringTable.efe(805538110))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, -15));
			actions.Add(new Action(false, StringTable.efe(805538184), order++, 5, 0, 0));
		}
		else if (route == StringTable.efe(805538072))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, -18));
			actions.Add(new Action(false, StringTable.efe(805538184), order++, 7, 0, 0));
		}
		else if (route == StringTable.efe(805538048))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 6));
			actions.Add(new Action(false, StringTable.efe(805538184), order++, 3, 0, 0));
		}
		else if (route == StringTable.efe(805538163))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, -9));
			actions.Add(new Action(false, StringTable.efe(805538184), order++, 3, 0, 0));
		}
		else if (route == StringTable.efe(805538139))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, -7));
			actions.Add(new Action(false, StringTable.efe(805538184), order++, 3, 0, 0));
		}
		else if (route == StringTable.efe(805538112))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, -6));
			actions.Add(new Action(false, StringTable.efe(805538184), order++, 5, 0, 0));
		}
		else if (route == StringTable.efe(805537960))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -3, 6));
		}
		else if (route == StringTable.efe(805537951))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 3, 6));
		}
		else if (route == StringTable.efe(805537925))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 6));
		}
		else if (route == StringTable.efe(805538026))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, -3));
		}
		else if (route == StringTable.efe(805538007))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -30, 6));
		}
		else if (route == StringTable.efe(805537849))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 30, 6));
		}
		else if (route == StringTable.efe(805537834))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 18));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 0));
		}
		else if (route == StringTable.efe(805537809))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 30));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 0));
		}
		else if (route == StringTable.efe(805537806))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 45));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 0));
		}
		else if (route == StringTable.efe(805537906))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 18));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 0));
		}
		else if (route == StringTable.efe(805537894))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 30));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 0));
		}
		else if (route == StringTable.efe(805537876))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 45));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 0));
		}
		else if (route == StringTable.efe(805538745))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 18));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 0));
		}
		else if (route == StringTable.efe(805538735))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 30));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 0));
		}
		else if (route == StringTable.efe(805538719))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 45));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 0));
		}
		else if (route == StringTable.efe(805538690))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 18));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 0));
		}
		else if (route == StringTable.efe(805538793))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 30));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 0));
		}
		else if (route == StringTable.efe(805538790))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 45));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 0));
		}
		else if (route == StringTable.efe(805538762))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 45));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 15));
		}
		else if (route == StringTable.efe(805538619))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 45));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 15));
		}
		else if (route == StringTable.efe(805538603))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 45));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 15));
		}
		else if (route == StringTable.efe(805538598))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 30));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 15));
		}
		else if (route == StringTable.efe(805538569))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 30));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 15));
		}
		else if (route == StringTable.efe(805538683))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 30));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 15));
		}
		else if (route == StringTable.efe(805538657))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 30));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 15));
		}
		else if (route == StringTable.efe(805538646))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 45));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 15));
		}
		else if (route == StringTable.efe(805538630))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 45));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 15));
		}
		else if (route == StringTable.efe(805538473))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 0, 15));
		}
		else if (route == StringTable.efe(805538466))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -8, 15));
		}
		else if (route == StringTable.efe(805538450))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 8, 15));
		}
		else if (route == StringTable.efe(805538437))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -12, 12));
		}
		else if (route == StringTable.efe(805538536))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 12, 12));
		}
		else if (route == StringTable.efe(805538526))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 0));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -9, 9));
		}
		else if (route == StringTable.efe(805538497))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 0));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 9, 9));
		}
		else if (route == StringTable.efe(805538355))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -18, 0));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -9, 9));
		}
		else if (route == StringTable.efe(805538338))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 18, 0));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 9, 9));
		}
		else if (route == StringTable.efe(805538324))
		{
			// These two routes mirror each other: three actions each, the first of its own
			// StringTable type, with every first offset negated between them, such as -36 against
			// 36.
			actions.Add(new Action(false, StringTable.efe(805541304), order++, 0, -36, -15));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -30, 0));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -15, 15));
		}
		else if (route == StringTable.efe(805538426))
		{
			actions.Add(new Action(false, StringTable.efe(805541304), order++, 0, 36, -15));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 30, 0));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 15, 15));
		}
		else if (route == StringTable.efe(805538403))
		{
			// The last two routes also mirror each other: 3,3 then -9,15 against -3,3 then 9,15.
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 3, 3));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -9, 15));
		}
		else if (route == StringTable.efe(805538388))
		{
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, -3, 3));
			actions.Add(new Action(false, StringTable.efe(805538211), order++, 0, 9, 15));
		}
		
		return actions;
	}
	/// <summary>
	/// Picks a random news template of messageType, limited to templates whose positions include
	/// position unless position is Position.None. Templates load from XML on first use; returns
	/// null when none match.
	/// </summary>
	public static NewsTemplate GetRandomNewsMessage(NewsMessageType messageType, Position position)
	{
		// Loads only while the list is empty, so a template file with no entries is read again on
		// every call.
		if (SessionState.ContractList.Count == 0)
			LoadNewsMessages();
		// The filtered list is a fresh copy, so choosing from it leaves SessionState.ContractList
		// untouched.
		var templates = position == Position.None ? SessionState.ContractList.Where(x => x.GetMessageType() == messageType).ToList() : SessionState.ContractList.Where(x => x.GetMessageType() == messageType && x.GetPositions().Contains(position)).ToList();
		// The index is drawn with NextIntBetween(0, Count - 1); with a single match both bounds
		// are 0.
		if (templates.Count > 0)
			return templates[NextIntBetween(0, templates.Count - 1)];
		return null;
	}
	
	/// <summary>
	/// Turns a news placeholder into text from game, player or the current league. Player
	/// placeholders read GameStats, SeasonStats, CareerStats or PlayoffStats and give an empty
	/// string when the player or that stats object is null; game placeholders give an empty string
	/// without a game.
	/// </summary>
	public static string ResolveNewsPlaceholder(NewsMessagePlaceholder placeholder, Game game, Player player)
	{
		switch (placeholder)
		{
			case NewsMessagePlaceholder.WeekNumber:
				if (game != null)
					return game.WeekNumber.ToString();
				return string.Empty;
			
			// Season is the only placeholder with a fallback: without a game it uses
			// CurrentLeague.GetCurrentSeason(), which needs a current league.
			case NewsMessagePlaceholder.Season:
				if (game != null)
					return game.Season.ToString();
				else
					return SessionState.CurrentLeague.GetCurrentSeason().ToString();
			
			// Winner and loser follow HomeScore > AwayScore, so a tie counts the away team as
			// winner and the home team as loser: at 21-21 the winning team, mascot and score all
			// come from the away side.
			case NewsMessagePlaceholder.GameWinningTeam:
				if (game != null)
				{
					if (game.HomeScore > game.AwayScore)
						return game.HomeTeam.TeamName;
					else
						return game.AwayTeam.TeamName;
				}
				
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLosingTeam:
				if (game != null)
				{
					if (game.HomeScore > game.AwayScore)
						return game.AwayTeam.TeamName;
					else
						return game.HomeTeam.TeamName;
				}
				
				return string.Empty;
			
			case NewsMessagePlaceholder.GameWinningMascot:
				if (game != null)
				{
					if (game.HomeScore > game.AwayScore)
						return game.HomeTeam.Mascot;
					else
						return game.AwayTeam.Mascot;
				}
				
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLosingMascot:
				if (game != null)
				{
					if (game.HomeScore > game.AwayScore)
						return game.AwayTeam.Mascot;
					else
						return game.HomeTeam.Mascot;
				}
				
				return string.Empty;
			
			case NewsMessagePlaceholder.GameWinningScore:
				if (game != null)
				{
					if (game.HomeScore > game.AwayScore)
						return game.HomeScore.ToString();
					else
						return game.AwayScore.ToString();
				}
				
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLosingScore:
				if (game != null)
				{
					if (game.HomeScore > game.AwayScore)
						return game.AwayScore.ToString();
					else
						return game.HomeScore.ToString();
				}
				
				return string.Empty;
			
			// Performance text comes from the stats object's NewsMessagePerformanceDisplay, called
			// with both flags false.
			case NewsMessagePlaceholder.PlayerPerformance:
				if (player != null && player.GameStats != null)
					return player.GameStats.NewsMessagePerformanceDisplay(player, false, false);
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerSeasonPerformance:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.NewsMessagePerformanceDisplay(player, false, false);
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerCareerPerformance:
				if (player != null && player.CareerStats != null)
					return player.CareerStats.NewsMessagePerformanceDisplay(player, false, false);
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerPlayoffPerformance:
				if (player != null && player.PlayoffStats != null)
					return player.PlayoffStats.NewsMessagePerformanceDisplay(player, false, false);
				return string.Empty;
			
			// Name placeholders go through the player's link-producing name methods, called with
			// true.
			case NewsMessagePlaceholder.PlayerFirstName:
				if (player != null)
					return player.FirstNameWithLink(true);
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerLastName:
				if (player != null)
					return player.LastNameWithLink(true);
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerFullName:
				if (player != null)
					return player.FullNameWithoutPositionWithLink(true);
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerNumber:
				if (player != null)
					return player.Number.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerDraftSeason:
				if (player != null)
					return player.DraftSeason.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerDraftRound:
				if (player != null)
					return player.DraftRound.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerDraftPick:
				if (player != null)
					return player.DraftPick.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerCollege:
				if (player != null)
					return player.College;
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerAge:
				if (player != null)
					return player.Age.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerExperience:
				if (player != null)
					return player.Experience.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerHeight:
				if (player != null)
					return player.HeightDisplay;
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerWeight:
				if (player != null)
					return player.Weight.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerPosition:
				if (player != null)
					return player.Position.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerInjury:
				if (player != null)
					return player.InjuryStatus;
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerSalary:
				if (player != null)
					return player.SalaryDisplay;
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerContractYears:
				if (player != null)
					return player.ContractYears.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerExtensionSalary:
				if (player != null)
					return player.ResignSalaryDisplay;
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerExtensionContractYears:
				if (player != null)
					return player.ResignContractYears.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerTeam:
				if (player != null)
					return player.TeamName;
				return string.Empty;
			
			case NewsMessagePlaceholder.PlayerTeamMascot:
				if (player != null)
					return player.TeamMascot;
				return string.Empty;
			
			case NewsMessagePlaceholder.GameCatches:
				if (player != null && player.GameStats != null)
					return player.GameStats.Catches.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameDefensiveTouchdowns:
				if (player != null && player.GameStats != null)
					return player.GameStats.DefensiveTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameFGAttempted:
				if (player != null && player.GameStats != null)
					return player.GameStats.FGAttempted.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameFGMade:
				if (player != null && player.GameStats != null)
					return player.GameStats.FGMade.ToString();
				return string.Empty;
			
			// Percentage, average and rating values use StringTable format strings; counts and
			// yards use the default ToString of the current culture.
			case NewsMessagePlaceholder.GameFGPct:
				if (player != null && player.GameStats != null)
					return player.GameStats.FGPct.ToString(StringTable.efe(805541303));
				return string.Empty;
			
			case NewsMessagePlaceholder.GameForcedFumbles:
				if (player != null && player.GameStats != null)
					return player.GameStats.ForcedFumbles.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameFumbleReturnYards:
				if (player != null && player.GameStats != null)
					return player.GameStats.FumbleReturnYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameFumbles:
				if (player != null && player.GameStats != null)
					return player.GameStats.Fumbles.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameFumblesLost:
				if (player != null && player.GameStats != null)
					return player.GameStats.FumblesLost.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameInterceptionReturnYards:
				if (player != null && player.GameStats != null)
					return player.GameStats.InterceptionReturnYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameInterceptions:
				if (player != null && player.GameStats != null)
					return player.GameStats.Interceptions.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameKickoffReturnTouchdowns:
				if (player != null && player.GameStats != null)
					return player.GameStats.KickoffReturnTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameKickoffReturnYards:
				if (player != null && player.GameStats != null)
					return player.GameStats.KickoffReturnYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLongestCatch:
				if (player != null && player.GameStats != null)
					return player.GameStats.LongestCatch.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLongestFG:
				if (player != null && player.GameStats != null)
					return player.GameStats.LongestFG.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLongestKickoffReturn:
				if (player != null && player.GameStats != null)
					return player.GameStats.LongestKickoffReturn.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLongestPass:
				if (player != null && player.GameStats != null)
					return player.GameStats.LongestPass.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLongestPunt:
				if (player != null && player.GameStats != null)
					return player.GameStats.LongestPunt.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLongestPuntReturn:
				if (player != null && player.GameStats != null)
					return player.GameStats.LongestPuntReturn.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameLongestRun:
				if (player != null && player.GameStats != null)
					return player.GameStats.LongestRun.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePancakes:
				if (player != null && player.GameStats != null)
					return player.GameStats.Pancakes.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePassCompletionPct:
				if (player != null && player.GameStats != null)
					return player.GameStats.PassCompletionPct.ToString(StringTable.efe(805541303));
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePassingCompletions:
				if (player != null && player.GameStats != null)
					return player.GameStats.PassingCompletions.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePassingInterceptions:
				if (player != null && player.GameStats != null)
					return player.GameStats.PassingInterceptions.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePassingRating:
				if (player != null && player.GameStats != null)
					return player.GameStats.PassingRating.ToString(StringTable.efe(805541294));
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePassingTouchdowns:
				if (player != null && player.GameStats != null)
					return player.GameStats.PassingTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePassingYards:
				if (player != null && player.GameStats != null)
					return player.GameStats.PassingYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePuntAverage:
				if (player != null && player.GameStats != null)
					return player.GameStats.PuntAverage.ToString(StringTable.efe(805541303));
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePuntReturnTouchdowns:
				if (player != null && player.GameStats != null)
					return player.GameStats.PuntReturnTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePuntReturnYards:
				if (player != null && player.GameStats != null)
					return player.GameStats.PuntReturnYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePuntYards:
				if (player != null && player.GameStats != null)
					return player.GameStats.PuntYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameReceivingTouchdowns:
				if (player != null && player.GameStats != null)
					return player.GameStats.ReceivingTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameReceivingYards:
				if (player != null && player.GameStats != null)
					return player.GameStats.ReceivingYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameRecoveredFumbles:
				if (player != null && player.GameStats != null)
					return player.GameStats.RecoveredFumbles.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameRushingAttempts:
				if (player != null && player.GameStats != null)
					return player.GameStats.RushingAttempts.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameRushingTouchdowns:
				if (player != null && player.GameStats != null)
					return player.GameStats.RushingTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameRushingYards:
				if (player != null && player.GameStats != null)
					return player.GameStats.RushingYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameSacks:
				if (player != null && player.GameStats != null)
					return player.GameStats.Sacks.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameSacksAllowed:
				if (player != null && player.GameStats != null)
					return player.GameStats.SacksAllowed.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameTackles:
				if (player != null && player.GameStats != null)
					return player.GameStats.Tackles.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameTacklesForLoss:
				if (player != null && player.GameStats != null)
					return player.GameStats.TacklesForLoss.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameXPAttempted:
				if (player != null && player.GameStats != null)
					return player.GameStats.XPAttempted.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameXPMade:
				if (player != null && player.GameStats != null)
					return player.GameStats.XPMade.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.GameXPPct:
				if (player != null && player.GameStats != null)
					return player.GameStats.XPPct.ToString(StringTable.efe(805541303));
				return string.Empty;
			
			case NewsMessagePlaceholder.GamePassingAttempts:
				if (player != null && player.GameStats != null)
					return player.GameStats.PassingAttempts.ToString();
				return string.Empty;
			
			// The Season cases repeat the Game cases one for one, reading SeasonStats instead of
			// GameStats.
			case NewsMessagePlaceholder.SeasonCatches:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.Catches.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonDefensiveTouchdowns:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.DefensiveTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonFGAttempted:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.FGAttempted.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonFGMade:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.FGMade.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonFGPct:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.FGPct.ToString(StringTable.efe(805541303));
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonForcedFumbles:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.ForcedFumbles.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonFumbleReturnYards:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.FumbleReturnYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonFumbles:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.Fumbles.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonFumblesLost:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.FumblesLost.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonInterceptionReturnYards:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.InterceptionReturnYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonInterceptions:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.Interceptions.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonKickoffReturnTouchdowns:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.KickoffReturnTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonKickoffReturnYards:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.KickoffReturnYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonLongestCatch:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.LongestCatch.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonLongestFG:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.LongestFG.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonLongestKickoffReturn:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.LongestKickoffReturn.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonLongestPass:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.LongestPass.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonLongestPunt:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.LongestPunt.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonLongestPuntReturn:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.LongestPuntReturn.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonLongestRun:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.LongestRun.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPancakes:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.Pancakes.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPassCompletionPct:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PassCompletionPct.ToString(StringTable.efe(805541303));
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPassingCompletions:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PassingCompletions.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPassingInterceptions:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PassingInterceptions.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPassingRating:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PassingRating.ToString(StringTable.efe(805541294));
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPassingTouchdowns:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PassingTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPassingYards:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PassingYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPuntAverage:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PuntAverage.ToString(StringTable.efe(805541303));
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPuntReturnTouchdowns:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PuntReturnTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPuntReturnYards:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PuntReturnYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPuntYards:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PuntYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonReceivingTouchdowns:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.ReceivingTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonReceivingYards:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.ReceivingYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonRecoveredFumbles:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.RecoveredFumbles.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonRushingAttempts:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.RushingAttempts.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonRushingTouchdowns:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.RushingTouchdowns.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonRushingYards:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.RushingYards.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonSacks:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.Sacks.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonSacksAllowed:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.SacksAllowed.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonTackles:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.Tackles.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonTacklesForLoss:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.TacklesForLoss.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonXPAttempted:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.XPAttempted.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonXPMade:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.XPMade.ToString();
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonXPPct:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.XPPct.ToString(StringTable.efe(805541303));
				return string.Empty;
			
			case NewsMessagePlaceholder.SeasonPassingAttempts:
				if (player != null && player.SeasonStats != null)
					return player.SeasonStats.PassingAttempts.ToString();
				return string.Empty;
			
			// Any placeholder not listed gives an empty string, so a new NewsMessagePlaceholder
			// value needs its own case here to produce text.
			default:
				return string.Empty;
		}
	}
	
	/// <summary>
	/// Returns the team's offensive preference for scenario, creating a default without forcing
	/// automatic playbook choice.
	/// </summary>
	public static PlayCallingPreference GetOffensivePreference(Team team, ScenarioType scenario)
	{
		return GetOrCreateOffensivePreference(team, scenario, false);
	}
	
	/// <summary>
	/// Finds the team's offensive preference for scenario and builds defaults when none exists or
	/// its named playbook is in team.Playbooks but not valid. Automatic playbook choice runs for
	/// CPU-run teams or when forceAutoSelect is true; otherwise the default StringTable playbook is
	/// kept.
	/// </summary>
	public static PlayCallingPreference GetOrCreateOffensivePreference(Team team, ScenarioType scenario, bool forceAutoSelect)
	{
		// FirstOrDefault takes the first preference with this scenario, so a later duplicate for
		// the same scenario is not returned.
		PlayCallingPreference preference = team.OffensivePlaycallingPreferences.FirstOrDefault(x => x.Scenario == scenario);
		bool playbookValid = true;
		if (preference != null)
		{
			string playbookName = preference.Playbook;
			// The playbook is matched by name; a preference naming a playbook the team does not
			// have counts as valid and is returned as it is.
			Playbook playbook = team.Playbooks.FirstOrDefault(x => x.Name == playbookName);
			if (playbook != null)
				playbookValid = playbook.IsValid;
		}
		
		if (preference == null || !playbookValid)
		{
			// Only a preference that did not exist is added to the list. One rebuilt because of an
			// invalid playbook is returned, while the stored entry stays in place, so the rebuild
			// repeats on the next call.
			bool isNew = preference == null;
			preference = new PlayCallingPreference();
			// Offensive preferences keep CoverBlitzRatio at 0; the defensive builder does the
			// reverse and zeroes RunPassRatio.
			preference.CoverBlitzRatio = 0;
			preference.Playbook = StringTable.efe(805541273);
			// Playbook choice runs before Scenario is assigned, which is harmless because
			// SetOffensivePlaybook takes scenario as an argument.
			if (team.CPURun || forceAutoSelect)
				SetOffensivePlaybook(preference, team, scenario);
			preference.Scenario = scenario;
			// RunPassRatio defaults by down and distance, from 20 for EndOfHalfWinning to 90 for
			// FourthAndLong; a scenario not listed keeps the value a new PlayCallingPreference
			// starts with.
			switch (scenario)
			{
				case ScenarioType.FirstAndTen:
					preference.RunPassRatio = 60;
					break;
				
				case ScenarioType.FirstAndShort:
					preference.RunPassRatio = 50;
					break;
				
				case ScenarioType.FirstAndLong:
					preference.RunPassRatio = 65;
					break;
				
				case ScenarioType.SecondAndShort:
					preference.RunPassRatio = 45;
					break;
				
				case ScenarioType.SecondAndLong:
					preference.RunPassRatio = 65;
					break;
				
				case ScenarioType.ThirdAndShort:
					preference.RunPassRatio = 35;
					break;
				
				case ScenarioType.ThirdAndLong:
					preference.RunPassRatio = 75;
					break;
				
				case ScenarioType.FourthAndShort:
					preference.RunPassRatio = 40;
					break;
				
				case ScenarioType.FourthAndLong:
					preference.RunPassRatio = 90;
					break;
				
				case ScenarioType.GoalLine:
					preference.RunPassRatio = 50;
					break;
				
				case ScenarioType.EndOfHalfLosing:
					preference.RunPassRatio = 80;
					break;
				
				case ScenarioType.EndOfHalfWinning:
					preference.RunPassRatio = 20;
					break;
			}
			
			if (isNew)
				team.OffensivePlaycallingPreferences.Add(preference);
		}
		
		return preference;
	}
	
	/// <summary>
	/// Chooses an offensive playbook name from the team's best quarterback, running back and
	/// receiver ratings, then applies it to the scenario, partly at random. Draws zero to two
	/// numbers from the shared generator.
	/// </summary>
	public static void SetOffensivePlaybook(PlayCallingPreference preference, Team team, ScenarioType scenario)
	{
		string playbookName;
		Position[] quarterbackPositions = new Position[] { Position.QB };
		Position[] runningBackPositions = new Position[] { Position.RB };
		Position[] receiverPositions = new Position[] { Position.WR, Position.TE };
		var quarterbacks = team.GetPlayersByPositionList(quarterbackPositions).OrderByDescending(x => x.PlayerRating).ToList();
		var runningBacks = team.GetPlayersByPositionList(runningBackPositions).OrderByDescending(x => x.PlayerRating).ToList();
		var receivers = team.GetPlayersByPositionList(receiverPositions).OrderByDescending(x => x.PlayerRating).ToList();
		// A team lacking any of the three groups gets the first fallback name without a roll.
		if (quarterbacks.Count == 0 || runningBacks.Count == 0 || receivers.Count == 0)
			playbookName = StringTable.efe(805541271);
		else
		{
			int quarterbackRating = quarterbacks.Max(x => x.PlayerRating);
			int runningBackRating = runningBacks.Max(x => x.PlayerRating);
			int receiverRating = receivers.Max(x => x.PlayerRating);
			// Ratings are each group's maximum. A running back above the quarterback, or a
			// quarterback or receiver below 80, gives one playbook on a roll above 35, else the
			// fallback; both above 80 split between two others on a roll above 50. Exactly 80
			// reaches the final fallback: QB 80, receiver 85, running back 70 fails both tests.
			if (runningBackRating > quarterbackRating || quarterbackRating < 80 || receiverRating < 80)
				playbookName = NextIntBetween(1, 100) > 35 ? StringTable.efe(805541252) : StringTable.efe(805541271);
			else if (quarterbackRating > 80 && receiverRating > 80)
				playbookName = NextIntBetween(1, 100) > 50 ? StringTable.efe(805541358) : StringTable.efe(805541360);
			else
				playbookName = StringTable.efe(805541271);
		}
		
		// FirstAndTen, FirstAndLong, SecondAndLong, ThirdAndLong and FourthAndLong take the chosen
		// name outright; the other listed scenarios keep it only on a roll above 75 and otherwise
		// take a fixed StringTable playbook for that situation.
		switch (scenario)
		{
			case ScenarioType.FirstAndTen:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.FirstAndShort:
				preference.Playbook = NextIntBetween(1, 100) > 75 ? playbookName : StringTable.efe(805541271);
				break;
			
			case ScenarioType.FirstAndLong:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.SecondAndShort:
				preference.Playbook = NextIntBetween(1, 100) > 75 ? playbookName : StringTable.efe(805541271);
				break;
			
			case ScenarioType.SecondAndLong:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.ThirdAndShort:
				preference.Playbook = NextIntBetween(1, 100) > 75 ? playbookName : StringTable.efe(805541271);
				break;
			
			case ScenarioType.ThirdAndLong:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.FourthAndShort:
				preference.Playbook = NextIntBetween(1, 100) > 75 ? playbookName : StringTable.efe(805541252);
				break;
			
			case ScenarioType.FourthAndLong:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.GoalLine:
				preference.Playbook = NextIntBetween(1, 100) > 75 ? playbookName : StringTable.efe(805541341);
				break;
			
			case ScenarioType.EndOfHalfLosing:
				preference.Playbook = NextIntBetween(1, 100) > 75 ? playbookName : StringTable.efe(805541358);
				break;
			
			case ScenarioType.EndOfHalfWinning:
				preference.Playbook = NextIntBetween(1, 100) > 75 ? playbookName : StringTable.efe(805541252);
				break;
		}
	}
	
	/// <summary>
	/// Defensive counterpart of GetOffensivePreference, without forced automatic selection.
	/// </summary>
	public static PlayCallingPreference GetDefensivePreference(Team team, ScenarioType scenario)
	{
		return GetOrCreateDefensivePreference(team, scenario, false);
	}
	
	/// <summary>
	/// Same find-or-rebuild rules as GetOrCreateOffensivePreference, using the defensive list and
	/// SetDefensivePlaybook, with RunPassRatio 0 and a CoverBlitzRatio per scenario.
	/// </summary>
	public static PlayCallingPreference GetOrCreateDefensivePreference(Team team, ScenarioType scenario, bool forceAutoSelect)
	{
		PlayCallingPreference preference = team.DefensivePlaycallingPreferences.FirstOrDefault(x => x.Scenario == scenario);
		bool playbookValid = true;
		if (preference != null)
		{
			string playbookName = preference.Playbook;
			Playbook playbook = team.Playbooks.FirstOrDefault(x => x.Name == playbookName);
			if (playbook != null)
				playbookValid = playbook.IsValid;
		}
		
		if (preference == null || !playbookValid)
		{
			bool isNew = preference == null;
			preference = new PlayCallingPreference();
			preference.RunPassRatio = 0;
			preference.Playbook = StringTable.efe(805541273);
			if (team.CPURun || forceAutoSelect)
				SetDefensivePlaybook(preference, team, scenario);
			preference.Scenario = scenario;
			// CoverBlitzRatio is 25 for the four short-yardage scenarios, GoalLine and
			// EndOfHalfWinning, and 50 for the others listed.
			switch (scenario)
			{
				case ScenarioType.FirstAndTen:
					preference.CoverBlitzRatio = 50;
					break;
				
				case ScenarioType.FirstAndShort:
					preference.CoverBlitzRatio = 25;
					break;
				
				case ScenarioType.FirstAndLong:
					preference.CoverBlitzRatio = 50;
					break;
				
				case ScenarioType.SecondAndShort:
					preference.CoverBlitzRatio = 25;
					break;
				
				case ScenarioType.SecondAndLong:
					preference.CoverBlitzRatio = 50;
					break;
				
				case ScenarioType.ThirdAndShort:
					preference.CoverBlitzRatio = 25;
					break;
				
				case ScenarioType.ThirdAndLong:
					preference.CoverBlitzRatio = 50;
					break;
				
				case ScenarioType.FourthAndShort:
					preference.CoverBlitzRatio = 25;
					break;
				
				case ScenarioType.FourthAndLong:
					preference.CoverBlitzRatio = 50;
					break;
				
				case ScenarioType.GoalLine:
					preference.CoverBlitzRatio = 25;
					break;
				
				case ScenarioType.EndOfHalfLosing:
					preference.CoverBlitzRatio = 50;
					break;
				
				case ScenarioType.EndOfHalfWinning:
					preference.CoverBlitzRatio = 25;
					break;
			}
			
			// As on the offensive side, a preference rebuilt to replace an existing one is
			// returned but not stored.
			if (isNew)
				team.DefensivePlaycallingPreferences.Add(preference);
		}
		
		return preference;
	}
	
	/// <summary>
	/// Chooses a base defensive playbook by comparing the fourth-best linebacker with the
	/// fourth-best defensive lineman, then mixes in one of two pass-defense playbooks for
	/// long-yardage scenarios and EndOfHalfWinning.
	/// </summary>
	public static void SetDefensivePlaybook(PlayCallingPreference preference, Team team, ScenarioType scenario)
	{
		string playbookName = string.Empty;
		Position[] linebackerPositions = new Position[] { Position.LB };
		Position[] linemanPositions = new Position[] { Position.DT, Position.DE };
		var linebackers = team.GetPlayersByPositionList(linebackerPositions).OrderByDescending(x => x.PlayerRating).ToList();
		var linemen = team.GetPlayersByPositionList(linemanPositions).OrderByDescending(x => x.PlayerRating).ToList();
		// Fewer than four linebackers or four linemen leaves the default StringTable name and
		// skips the comparison.
		if (linebackers.Count < 4)
			playbookName = StringTable.efe(805541273);
		else if (linemen.Count < 4)
			playbookName = StringTable.efe(805541273);
		else if (linebackers[3].PlayerRating > linemen[3].PlayerRating)
			playbookName = StringTable.efe(805541325);
		else if (linebackers[3].PlayerRating <= linemen[3].PlayerRating)
			playbookName = StringTable.efe(805541183);
		// Index 3 after the descending sort is the fourth-best player: linebackers 85, 80, 75, 70
		// against linemen 90, 88, 72, 65 compare 70 with 65 and choose the linebacker playbook.
		// The lineman playbook is swapped for a third name on a roll above 50.
		if (playbookName == StringTable.efe(805541183) && NextIntBetween(1, 100) > 50)
			playbookName = StringTable.efe(805541153);
		// roll and the pass-defense pick are drawn on every call, even for scenarios that ignore
		// them, so the generator always advances by two or three numbers here.
		int roll = NextIntBetween(1, 100);
		// The first pass-defense name is used on a roll above 60, the second otherwise.
		string passDefensePlaybook = NextIntBetween(1, 100) > 60 ? StringTable.efe(805541130) : StringTable.efe(805541151);
		switch (scenario)
		{
			case ScenarioType.FirstAndTen:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.FirstAndShort:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.FirstAndLong:
				// Thresholds fall as the down rises: the pass-defense playbook needs a roll above
				// 70 on FirstAndLong, 60 on SecondAndLong, 50 on ThirdAndLong, and 25 on
				// FourthAndLong and EndOfHalfWinning.
				preference.Playbook = roll > 70 ? passDefensePlaybook : playbookName;
				break;
			
			case ScenarioType.SecondAndShort:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.SecondAndLong:
				preference.Playbook = roll > 60 ? passDefensePlaybook : playbookName;
				break;
			
			case ScenarioType.ThirdAndShort:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.ThirdAndLong:
				preference.Playbook = roll > 50 ? passDefensePlaybook : playbookName;
				break;
			
			case ScenarioType.FourthAndShort:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.FourthAndLong:
				preference.Playbook = roll > 25 ? passDefensePlaybook : playbookName;
				break;
			
			case ScenarioType.GoalLine:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.EndOfHalfLosing:
				preference.Playbook = playbookName;
				break;
			
			case ScenarioType.EndOfHalfWinning:
				preference.Playbook = roll > 25 ? passDefensePlaybook : playbookName;
				break;
		}
	}
	
	/// <summary>
	/// Loads depth chart definitions from XML, data folder copy first, building a DepthChart2 from
	/// each matching element and appending it to SessionState.DepthCharts without clearing.
	/// </summary>
	public static void LoadSettingsFromXml()
	{
		System.Xml.XmlDocument document = new System.Xml.XmlDocument();
		document.XmlResolver = null;
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		// Load throws FileNotFoundException when neither the data folder copy nor the resource
		// default exists.
		document.Load(System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805541127))) ? System.IO.Path.Combine(dataFolder, StringTable.efe(805541127)) : System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805541127)));
		System.Xml.XmlNodeList nodes = document.GetElementsByTagName(StringTable.efe(805541227));
		foreach (System.Xml.XmlNode node in nodes)
			SessionState.DepthCharts.Add(new DepthChart2(node));
	}
	
	/// <summary>
	/// Returns the theme names from the color map, loading it when empty; an absent or empty theme
	/// file gives an empty list.
	/// </summary>
	public static List<string> GetThemeNames()
	{
		if (SessionState.TeamColorMap == null || SessionState.TeamColorMap.Count == 0)
			LoadThemeColors();
		if (SessionState.TeamColorMap == null || SessionState.TeamColorMap.Count == 0)
			return new List<string>();
		return SessionState.TeamColorMap.Keys.ToList();
	}
	
	/// <summary>
	/// The saved Theme setting, or the default StringTable theme name when the setting is null or
	/// empty.
	/// </summary>
	public static string GetCurrentThemeName()
	{
		if (Settings.Default.Theme == null)
			return StringTable.efe(805541273);
		return Settings.Default.Theme != string.Empty ? Settings.Default.Theme : StringTable.efe(805541273);
	}
	
	/// <summary>
	/// Looks up a named color in the current theme, loading themes on demand. A missing theme
	/// returns defaultColor, but a theme without colorName throws KeyNotFoundException from the
	/// indexer.
	/// </summary>
	public static Color GetThemeColor(string colorName, Color defaultColor)
	{
		string themeName = GetCurrentThemeName();
		if (SessionState.TeamColorMap == null || SessionState.TeamColorMap.Count == 0)
			LoadThemeColors();
		if (SessionState.TeamColorMap == null || !SessionState.TeamColorMap.ContainsKey(themeName))
			return defaultColor;
		else
		{
			Dictionary<string, Color> themeColors = SessionState.TeamColorMap[themeName];
			return themeColors[colorName];
		}
	}
	
	/// <summary>
	/// Rebuilds SessionState.TeamColorMap from the theme XML, data folder copy first. Each theme
	/// element becomes a dictionary from color name to a Color parsed by ColorTranslator.FromHtml,
	/// keyed by the theme's name attribute.
	/// </summary>
	public static void LoadThemeColors()
	{
		// The map is replaced before the file check, so a missing file leaves an empty map, and
		// the lazy callers load again on each use.
		SessionState.TeamColorMap = new Dictionary<string, Dictionary<string, Color>>();
		System.Xml.XmlDocument document = new System.Xml.XmlDocument();
		document.XmlResolver = null;
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		string filePath = System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805541209))) ? System.IO.Path.Combine(dataFolder, StringTable.efe(805541209)) : System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805541209));
		if (!System.IO.File.Exists(filePath))
			return;
		document.Load(filePath);
		System.Xml.XmlNodeList themeNodes = document.GetElementsByTagName(StringTable.efe(805541192));
		foreach (System.Xml.XmlNode themeNode in themeNodes)
		{
			Dictionary<string, Color> themeColors = new Dictionary<string, Color>();
			// A duplicate color name within a theme, or a duplicate theme name, makes
			// Dictionary.Add throw partway through, keeping the themes added so far.
			System.Xml.XmlNodeList colorNodes = themeNode.SelectNodes(StringTable.efe(805541188));
			if (colorNodes != null)
			{
				foreach (System.Xml.XmlNode colorNode in colorNodes)
				{
					if (colorNode.Attributes != null)
						themeColors.Add(colorNode.Attributes[StringTable.efe(805541041)].Value, ColorTranslator.FromHtml(colorNode.Attributes[StringTable.efe(805541034)].Value));
				}
				
				// A theme is registered only when SelectNodes returned a list; a theme without
				// color children is still registered with an empty dictionary.
				if (themeNode.Attributes != null)
					SessionState.TeamColorMap.Add(themeNode.Attributes[StringTable.efe(805541041)].Value, themeColors);
			}
		}
	}
	
	/// <summary>
	/// Appends a NewsTemplate for each matching element of the news XML, data folder copy first;
	/// GetRandomNewsMessage calls this while its list is empty.
	/// </summary>
	public static void LoadNewsMessages()
	{
		System.Xml.XmlDocument document = new System.Xml.XmlDocument();
		document.XmlResolver = null;
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		document.Load(System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805541030))) ? System.IO.Path.Combine(dataFolder, StringTable.efe(805541030)) : System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805541030)));
		System.Xml.XmlNodeList nodes = document.GetElementsByTagName(StringTable.efe(805541007));
		foreach (System.Xml.XmlNode node in nodes)
			SessionState.ContractList.Add(new NewsTemplate(node));
	}
	
	/// <summary>
	/// Same loading pattern, building AttributeSettings objects into SessionState.ScoutList.
	/// </summary>
	public static void LoadCustomMessages()
	{
		System.Xml.XmlDocument document = new System.Xml.XmlDocument();
		document.XmlResolver = null;
		string dataFolder = GetDataFolder();
		if (!System.IO.Directory.Exists(dataFolder))
			System.IO.Directory.CreateDirectory(dataFolder);
		document.Load(System.IO.File.Exists(System.IO.Path.Combine(dataFolder, StringTable.efe(805541117))) ? System.IO.Path.Combine(dataFolder, StringTable.efe(805541117)) : System.IO.Path.Combine(System.IO.Path.Combine(GetResourceFolder(), StringTable.efe(805510312)), StringTable.efe(805541117)));
		System.Xml.XmlNodeList nodes = document.GetElementsByTagName(StringTable.efe(805541102));
		foreach (System.Xml.XmlNode node in nodes)
			SessionState.ScoutList.Add(new AttributeSettings(node));
	}
	
	/// <summary>
	/// Downloads url into filePath and returns the number of bytes written. File.Create truncates
	/// an existing file; network or file errors propagate to the caller after finally closes what
	/// was opened, possibly leaving a partial file.
	/// </summary>
	public static int DownloadFile(string url, string filePath)
	{
		int totalBytes = 0;
		System.IO.Stream responseStream = null, fileStream = null;
		System.Net.WebResponse response = null;
		try
		{
			var request = System.Net.WebRequest.Create(new Uri(url));
			response = request.GetResponse();
			responseStream = response.GetResponseStream();
			fileStream = System.IO.File.Create(filePath);
			byte[] buffer = new byte[1024];
			int bytesRead = 0;
			// Copies 1024-byte chunks until Read returns 0; the last pass writes zero bytes. A
			// null response stream keeps bytesRead at 0, so the loop ends after one pass with an
			// empty file.
			do
			{
				if (responseStream != null)
					bytesRead = responseStream.Read(buffer, 0, buffer.Length);
				fileStream.Write(buffer, 0, bytesRead);
				totalBytes += bytesRead;
			}
			
			while (bytesRead > 0);
		}
		
		finally
		{
			if (response != null)
				response.Close();
			if (responseStream != null)
				responseStream.Close();
			if (fileStream != null)
				fileStream.Close();
		}
		return totalBytes;
	}
	
	/// <summary>
	/// Creates the folder tree for SessionState.CurrentLeague, which must be set.
	/// </summary>
	public static void CreateCurrentLeagueFolders()
	{
		CreateLeagueFolders(SessionState.CurrentLeague.GetLeagueName());
	}
	
	/// <summary>
	/// Creates the leagues folder, the league folder and its fixed subfolders under the data
	/// folder. Directory.CreateDirectory also builds missing parents and does nothing for an
	/// existing folder, so repeating the call changes nothing. The copy helpers above rely on these
	/// folders and create their one extra nested folder themselves.
	/// </summary>
	public static void CreateLeagueFolders(string leagueName)
	{
		string leaguesFolder = System.IO.Path.Combine(GetDataFolder(), StringTable.efe(805525384));
		if (!System.IO.Directory.Exists(leaguesFolder))
			System.IO.Directory.CreateDirectory(leaguesFolder);
		string leagueFolder = System.IO.Path.Combine(leaguesFolder, leagueName);
		if (!System.IO.Directory.Exists(leagueFolder))
			System.IO.Directory.CreateDirectory(leagueFolder);
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(leagueFolder, StringTable.efe(805541085))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(leagueFolder, StringTable.efe(805541085)));
		string contentFolder = System.IO.Path.Combine(leagueFolder, StringTable.efe(805521706));
		if (!System.IO.Directory.Exists(contentFolder))
			System.IO.Directory.CreateDirectory(contentFolder);
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(contentFolder, StringTable.efe(805521703))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(contentFolder, StringTable.efe(805521703)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(contentFolder, StringTable.efe(805539066))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(contentFolder, StringTable.efe(805539066)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(contentFolder, StringTable.efe(805541067))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(contentFolder, StringTable.efe(805541067)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(contentFolder, StringTable.efe(805541063))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(contentFolder, StringTable.efe(805541063)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(contentFolder, StringTable.efe(805540919))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(contentFolder, StringTable.efe(805540919)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(contentFolder, StringTable.efe(805539025))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(contentFolder, StringTable.efe(805539025)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(contentFolder, StringTable.efe(805539042))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(contentFolder, StringTable.efe(805539042)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(contentFolder, StringTable.efe(805539042)), StringTable.efe(805540896))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(contentFolder, StringTable.efe(805539042)), StringTable.efe(805540896)));
		if (!System.IO.Directory.Exists(System.IO.Path.Combine(System.IO.Path.Combine(contentFolder, StringTable.efe(805539042)), StringTable.efe(805539025))))
			System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.Combine(contentFolder, StringTable.efe(805539042)), StringTable.efe(805539025)));
	}
	
	/// <summary>
	/// Passes value with a fixed argument set, three StringTable entries, 2, a fourth entry and
	/// 256, to CryptoHelper.cmm. DecryptLeagueValue sends the identical set to cmn, so the two
	/// lists must be changed together.
	/// </summary>
	public static string EncryptLeagueValue(string value)
	{
		return CryptoHelper.cmm(value, StringTable.efe(805540892), StringTable.efe(805540886), StringTable.efe(805540864), 2, StringTable.efe(805540989), 256);
	}
	
	/// <summary>
	/// Same arguments as EncryptLeagueValue, sent to CryptoHelper.cmn.
	/// </summary>
	public static string DecryptLeagueValue(string value)
	{
		return CryptoHelper.cmn(value, StringTable.efe(805540892), StringTable.efe(805540886), StringTable.efe(805540864), 2, StringTable.efe(805540989), 256);
	}
}
