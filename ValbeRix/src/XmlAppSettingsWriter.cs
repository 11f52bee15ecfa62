/*
 * Writes the same AppSettings and PrjInfo pair into the XML layout that XmlAppSettingsReader
 * parses. That layout is a ValbeRix root with Version 1 holding one element per section, with each
 * scalar in a Value child and each color as eight upper-case hex digits. WriteXmlFile opens the
 * file, writes the root and calls the section writers in a fixed order. Each writer closes every
 * element it opens, so the next one starts back at root level. The two objects are only read here.
 */
using System;
using System.Drawing;
using System.Text;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ALROREN.Trend;


namespace ValbeRix
{
	/// <summary>
	/// Nothing is cached, so each call writes the current values of the two objects.
	/// </summary>
	public class XmlAppSettingsWriter
	{
		private AppSettings appSettings;
		private PrjInfo prjInfo;


        public XmlAppSettingsWriter( AppSettings appSettings, PrjInfo prjInfo )
		{
			this.appSettings = appSettings;
            this.prjInfo = prjInfo;
		}
		/// <summary>
		/// FileMode.Create truncates an existing file before anything is written, so an exception
		/// partway leaves a partial or empty file behind.
		/// </summary>
		public void WriteXmlFile( string filePath )
		{
            FileStream fileStream = null;
            XmlTextWriter xmlWriter = null;

            try {
                fileStream = new FileStream( filePath, FileMode.Create, FileAccess.Write, FileShare.None );
                // Encoding.UTF8 makes the output UTF-8 with a byte-order mark at the start.
                xmlWriter = new XmlTextWriter( fileStream, Encoding.UTF8 );
                xmlWriter.Formatting = Formatting.Indented;

                // The reader ignores everything until it sees this root with Version exactly 1, so
                // these two strings must stay in step with the check in ReadXmlFile.
                xmlWriter.WriteStartElement( "ValbeRix" );
                xmlWriter.WriteAttributeString( "Version", "1" );

                writeGenerally( xmlWriter );
                writeCustomColors( xmlWriter );
                writeGenerallyColors( xmlWriter );
                writeObjectStateColors( xmlWriter );
                writeTrendConfig( xmlWriter );
                writeBACnetScConfig( xmlWriter );
                
                xmlWriter.WriteEndElement();
            } catch( Exception ex ) {
                throw ex;
            } finally {
                // Closing the writer flushes its buffered output; the stream is closed separately
                // to cover the case where the writer was never created.
                if( xmlWriter != null ) {
                    xmlWriter.Close();
                }
                if( fileStream != null ) {
                    fileStream.Close();
                }
            }
		}
		private void writeGenerally( XmlWriter wr )
		{
			wr.WriteStartElement( "Generally" );

            wr.WriteStartElement( "Project" );
                // The project name comes from prjInfo, the only value not taken from appSettings.
                wr.WriteElementString( "Value", prjInfo.Project );
            wr.WriteEndElement();
        
            wr.WriteStartElement( "RefreshTime" );
                wr.WriteElementString( "Value", appSettings.RefreshTime.ToString() );
            wr.WriteEndElement();

            wr.WriteStartElement( "DefaultResolution" );
                // en-GB matches readDefaultResolution, so the number always uses '.' as its
                // decimal point, whatever the machine's culture.
                wr.WriteElementString( "Value", appSettings.DefaultResolution.ToString( CultureInfo.CreateSpecificCulture("en-GB") ) );
            wr.WriteEndElement();

            wr.WriteStartElement( "UserName" );
                wr.WriteElementString( "Value", appSettings.UserName );
            wr.WriteEndElement();

            wr.WriteStartElement( "UseNativeText" );
                // Written as 1 or 0; the reader treats any non-zero integer as true.
                wr.WriteElementString( "Value", ( appSettings.UseNativeText ? "1" : "0" ) );
            wr.WriteEndElement();

            wr.WriteStartElement( "ValueBackColor" );
                wr.WriteElementString( "Value", this.toArgbHex( appSettings.ValueBackColor ) );
            wr.WriteEndElement();

			wr.WriteEndElement();
		}
		private void writeCustomColors( XmlWriter wr )
		{
			wr.WriteStartElement( "CustomColors" );

            // One CustomColor per entry, in collection order; the reader restores them by
            // position, so order is the only link between an entry and its slot.
            foreach( Color color in appSettings.CustomColors ) {
				wr.WriteStartElement( "CustomColor" );
					wr.WriteElementString( "Value", this.toArgbHex( color ) );
				wr.WriteEndElement();
			}

			wr.WriteEndElement();
		}
		private void writeGenerallyColors( XmlWriter wr )
		{
			wr.WriteStartElement( "GenerallyColors" );

            wr.WriteStartElement( "GenerallyColor" );
				wr.WriteAttributeString( "Name", "DatelistEffectivePeriodColor" );
				wr.WriteElementString( "Value", this.toArgbHex( appSettings.DatelistEffectivePeriodColor ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "GenerallyColor" );
				wr.WriteAttributeString( "Name", "ListOddRowsBackColor" );
				wr.WriteElementString( "Value", this.toArgbHex( appSettings.ListOddRowsBackColor ) );
			wr.WriteEndElement();

			wr.WriteEndElement();
		}
		private void writeObjectStateColors( XmlWriter wr )
		{
			wr.WriteStartElement( "ObjectStateColors" );

			wr.WriteStartElement( "ObjectStateColor" );
				wr.WriteAttributeString( "Name", "SpecialDefaultColor" );
				wr.WriteElementString( "Value", this.toArgbHex( appSettings.ObjectStateColors.SpecialDefaultColor ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "ObjectStateColor" );
				wr.WriteAttributeString( "Name", "SpecialNullColor" );
				wr.WriteElementString( "Value", this.toArgbHex( appSettings.ObjectStateColors.SpecialNullColor ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "ObjectStateColor" );
				wr.WriteAttributeString( "Name", "SpecialUnspecifiedColor" );
				wr.WriteElementString( "Value", this.toArgbHex( appSettings.ObjectStateColors.SpecialUnspecifiedColor ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "ObjectStateColor" );
				wr.WriteAttributeString( "Name", "BinaryInactiveColor" );
				wr.WriteElementString( "Value", this.toArgbHex( appSettings.ObjectStateColors.BinaryInactiveColor ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "ObjectStateColor" );
				wr.WriteAttributeString( "Name", "BinaryActiveColor" );
				wr.WriteElementString( "Value", this.toArgbHex( appSettings.ObjectStateColors.BinaryActiveColor ) );
			wr.WriteEndElement();

			// Multistate colors are numbered 1 to 12 in both the Name and the getter call; the
			// reader strips the 15-character MultistateColor prefix and passes the same number
			// back to SetMultistateColor.
			for( int i = 1; i <= 12; ++i ) {
				Color color = appSettings.ObjectStateColors.GetMultistateColor( i );
				wr.WriteStartElement( "ObjectStateColor" );
					wr.WriteAttributeString( "Name", String.Format( "MultistateColor{0}", i ) );
					wr.WriteElementString( "Value", this.toArgbHex( color ) );
				wr.WriteEndElement();
			}

			wr.WriteEndElement();
		}
        private void writeTrendConfig( XmlWriter wr )
        {
			wr.WriteStartElement( "TrendConfig" );

            wr.WriteStartElement( "BackColor1" );
                wr.WriteElementString( "Value", this.toArgbHex( appSettings.TrendConfig.BackColor1 ) );
            wr.WriteEndElement();
			wr.WriteStartElement( "BackColor2" );
                wr.WriteElementString( "Value", this.toArgbHex( appSettings.TrendConfig.BackColor2 ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "BackgroundMode" );
                // Written as the enum's integer value, which readBackgroundMode casts back.
                wr.WriteElementString( "Value", String.Format( "{0}", (int)appSettings.TrendConfig.BackgroundMode ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "ShowWidgets" );
                wr.WriteElementString( "Value", ( appSettings.TrendConfig.ShowWidgets ? "1" : "0" ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "PrintBackground" );
                wr.WriteElementString( "Value", ( appSettings.TrendConfig.PrintBackground ? "1" : "0" ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "PrintTrackingData" );
                wr.WriteElementString( "Value", ( appSettings.TrendConfig.PrintTrackingData ? "1" : "0" ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "GridColor" );
                wr.WriteElementString( "Value", this.toArgbHex( appSettings.TrendConfig.GridColor ) );
			wr.WriteEndElement();

			wr.WriteStartElement( "CurveColors" );

			// Names run Color1 to ColorN, one more than the list index; readCurveColor subtracts 1
			// and ignores names past its own list's Count.
			for( int i=0; i < appSettings.TrendConfig.CurveColors.Count; ++i ) {
                Color currId = appSettings.TrendConfig.CurveColors[ i ];

				wr.WriteStartElement( "CurveColor" );

				wr.WriteAttributeString( "Name", String.Format( "Color{0}", i + 1 ) );
                    wr.WriteElementString( "Value", this.toArgbHex( currId ) );

				wr.WriteEndElement();
			}
			wr.WriteEndElement();

			wr.WriteEndElement();
        }
        private void writeBACnetScConfig( XmlWriter wr )
        {
			wr.WriteStartElement( "BACnetSc" );

            wr.WriteStartElement( "DeviceUuid" );
                // The reader requires a value Guid.Parse accepts, so an empty or non-GUID id
                // written here makes the next read of this file throw.
                wr.WriteElementString( "Value", appSettings.BACnetScConfig.DeviceUuid.Trim() );
            wr.WriteEndElement();

			wr.WriteEndElement();
        }
        /// <summary>
        /// Convert.ToString(byte, 16) gives lower-case digits without padding, so each channel is
        /// zero-padded to two characters and the result upper-cased. For example, A=255, R=10, G=0,
        /// B=128 gives ff, 0a, 00 and 80, then FF0A0080. This eight-character form is exactly what
        /// fromArgbHex in the reader splits back into four channels.
        /// </summary>
        private string toArgbHex( Color color )
        {
            string aHex = Convert.ToString( color.A, 16 );
            if( aHex.Length == 1 ) aHex = "0" + aHex;
            string rHex = Convert.ToString( color.R, 16 );
            if( rHex.Length == 1 ) rHex = "0" + rHex;
            string gHex = Convert.ToString( color.G, 16 );
            if( gHex.Length == 1 ) gHex = "0" + gHex;
            string bHex = Convert.ToString( color.B, 16 );
            if( bHex.Length == 1 ) bHex = "0" + bHex;

            return ( aHex + rHex + gHex + bHex ).ToUpper();
        }
    }
}
