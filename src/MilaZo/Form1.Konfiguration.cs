/*
 * Moves user settings between Settings.Default and the form: initConfiguration loads them into
 * controls and fields, and saveConfiguration writes the state of the controls and myEinstellungen
 * back, then persists it with Save. Checkbox flags are stored as "1"/"0" or "ja". Only part of
 * what is loaded is saved here; the colors, the direction-icon values and the satellite, fix and
 * HDOP limits are read but not written.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using ZedGraph;
using ICSharpCode.SharpZipLib.Zip;
using updateSystemDotNet.Controller;
using Microsoft.Win32;
using GPS_Konverter.Properties;
using System.ComponentModel.Design;

namespace MilaZo
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// en-US makes '.' the decimal point, so "1.852" parses as 1.852 even where '.' groups
		/// thousands, as in de-DE, which would give 1852.
		/// </summary>
		public static System.Globalization.CultureInfo NmeaCultureInfo = new System.Globalization.CultureInfo("en-US");
		public static double MPHPerKnot = Double.Parse("1.150779", NmeaCultureInfo);
		public static double KMHPerKnot = Double.Parse("1.852", NmeaCultureInfo);

		private void initConfiguration()
		{
			GPS_Konverter.Properties.Settings pSet = GPS_Konverter.Properties.Settings.Default;

			// Only the exact string "1" checks the box; any other value unchecks it.
			if (pSet.Google == "1")
			{
				checkBoxGoogle.Checked = true;
			}
			else
			{
				checkBoxGoogle.Checked = false;
			}

			// Colors are stored as hex digits without '#'; the same text goes to BKF with "ff" put
			// in front, so "00ff00" becomes "ff00ff00".
			LineColor = ColorTranslator.FromHtml("#" + pSet.HeightLineColor);
			BKF.HeightLineStyleColor = "ff" + pSet.HeightLineColor;

			PolyColor = ColorTranslator.FromHtml("#" + pSet.HeightPolyStyleColor);
			combScale.Text = pSet.DetailIconStyleScale;
			DirectionIconStyleScale = pSet.DirectionIconStyleScale;
			DirectionIconFreq = pSet.DirectionIconFreq;
			DefaultCOMPort = pSet.ComPort;
			MaximumDOP.Text = pSet.MaximumDOP;
			MaximumError.Text = pSet.MaximumError;
			myEinstellungen.PathToIni = pSet.PathToIni;

			switch (pSet.Hoehe)
			{
				case "absolut":
					radioButtonNormalNull.Checked = true;
					break;
				default:
				case "relativeToGround":
					radioButtonRelativ.Checked = true;
					break;
			}

			if (pSet.IconsLocal == "1")
			{
				IconsLocal.Checked = true;
			}
			else
			{
				IconsLocal.Checked = false;
			}

			myEinstellungen.SearchForOnlineUpdate = pSet.SearchForOnlineUpdate;
			// A value other than "ja" leaves the checkbox as it is rather than unchecking it.
			if (myEinstellungen.SearchForOnlineUpdate == "ja")
			{
				checkBoxSearchForOnlineUpdate.Checked = true;
			}
			myEinstellungen.SearchForFirmwareUpdate = pSet.SearchForFirmwareUpdate;
			if (myEinstellungen.SearchForFirmwareUpdate == "ja")
			{
				checkBoxSearchForFirmwareUpdate.Checked = true;
			}
			minSatelliten = pSet.minSatelliten;
			minFix = pSet.minFix;
			maxHDOP = pSet.maxHDOP;
		}

		private void saveConfiguration()
		{
			GPS_Konverter.Properties.Settings pSet = GPS_Konverter.Properties.Settings.Default;

			if (checkBoxGoogle.Checked)
			{
				pSet.Google = "1";
			}
			else
			{
				pSet.Google = "0";
			}

			if (IconsLocal.Checked)
			{
				pSet.IconsLocal = "1";
			}
			else
			{
				pSet.IconsLocal = "0";
			}

			// Any text other than the three known scales leaves the stored DetailIconStyleScale
			// unchanged.
			String Scale = combScale.Text;
			if (Scale == "klein")
			{
				pSet.DetailIconStyleScale = "klein";
			}
			if (Scale == "mittel")
			{
				pSet.DetailIconStyleScale = "mittel";
			}
			if (Scale == "gross")
			{
				pSet.DetailIconStyleScale = "gross";
			}
			pSet.ComPort = comboBoxCOMPort.Text;

			pSet.MaximumDOP = MaximumDOP.Text;
			pSet.MaximumError = MaximumError.Text;
			pSet.PathToIni = myEinstellungen.PathToIni;

			if (radioButtonNormalNull.Checked)
			{
				pSet.Hoehe = "absolut";
			}
			else
			{
				pSet.Hoehe = "relativeToGround";
			}

			pSet.SearchForOnlineUpdate = myEinstellungen.SearchForOnlineUpdate;
			pSet.SearchForFirmwareUpdate = myEinstellungen.SearchForFirmwareUpdate;

			pSet.Save();
		}
	}// class
}// namespace
