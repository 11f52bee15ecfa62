/*
 * Loads application settings and the project name from an XML file into the AppSettings and
 * PrjInfo objects given to the constructor, changing them in place. ReadXmlFile walks the document
 * with one forward-only reader. Once the versioned root has been seen, it hands each recognised
 * element to a section or item reader. Each of those readers keeps calling Read until it meets its
 * own end element or the input runs out, so control returns just past that element and the outer
 * loop resumes there. Values are assigned as soon as they are parsed, so a failure partway leaves
 * the earlier values applied.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using ALROREN.Trend;


namespace ValbeRix
{
	/// <summary>
	/// Holds no state beyond the two targets, so one instance can read several files in turn, each
	/// overwriting only the values it contains.
	/// </summary>
	public class XmlAppSettingsReader
	{
		/// <summary>
		/// Receives almost every parsed value; only the project name goes to prjInfo.
		/// </summary>
		private AppSettings appSettings;
		private PrjInfo prjInfo;


        /// <summary>
        /// The references are stored unchecked; a null target only shows up when a value for it is
        /// read, as an exception wrapped by ReadXmlFile.
        /// </summary>
        public XmlAppSettingsReader( AppSettings appSettings, PrjInfo prjInfo )
		{
			this.appSettings = appSettings;
            this.prjInfo = prjInfo;
		}
		/// <summary>
		/// Throws an Exception whose message starts with the path when the file can't be opened, is
		/// not well-formed, holds a DTD, lacks the versioned root or has a value that fails to
		/// parse, except the few entries whose errors are swallowed below.
		/// </summary>
		public void ReadXmlFile( string filePath )
		{
            // A missing file is not an error: every setting keeps whatever value it already held.
            if( File.Exists( filePath ) == false ) { return; }

            // Every child element is ignored until a ValbeRix element with Version="1" has been
            // seen. A file without that root therefore yields no values and then fails the check
            // after the loop.
            bool invalidVersion = true;

            FileStream fileStream = null;
            XmlTextReader xmlReader = null;

            try {
                // FileShare.None asks for exclusive access, so if another handle holds the file
                // open the constructor throws, and the catch below reports it.
                fileStream = new FileStream( filePath, FileMode.Open, FileAccess.Read, FileShare.None );
                xmlReader = new XmlTextReader( fileStream );
                // With DTDs prohibited, a DOCTYPE makes Read throw instead of being processed, and
                // with no resolver nothing external is fetched.
                xmlReader.DtdProcessing = DtdProcessing.Prohibit;
                xmlReader.XmlResolver = null;

                // Only element start tags matter at this level; text, comments and the end tags of
                // the root and of wrapper elements fall through the switch.
                while( xmlReader.Read() ) {
                    switch( xmlReader.NodeType ) {
                    case XmlNodeType.Element:
                        // Any element named ValbeRix, at any depth, can switch reading on.
                        if( xmlReader.Name.Equals( "ValbeRix" ) ) {
                            // Version must be exactly the text 1. ReadAttributeValue moves onto
                            // the attribute's text node so Value holds that text, and the next
                            // Read leaves the attribute and carries on after the start tag.
                            if( xmlReader.MoveToAttribute( "Version" ) && xmlReader.ReadAttributeValue() && xmlReader.Value == "1" ) {
                                invalidVersion = false;
                            }
                        } else if( invalidVersion == false ) {
                            if( xmlReader.Name.Equals( "Generally" ) ) {
                                readGenerally( xmlReader );
                            } else if( xmlReader.Name.Equals( "CustomColors" ) ) {
                                readCustomColors( xmlReader );
                            } else if( xmlReader.Name.Equals( "ObjectStateColors" ) ) {
                            } else if( xmlReader.Name.Equals( "ObjectStateColor" ) ) {
                                // The ObjectStateColors and GenerallyColors wrappers are matched
                                // but need no work, because this loop goes on into them and meets
                                // their item elements here one at a time.
                                readObjectStateColor( xmlReader );
                            } else if( xmlReader.Name.Equals( "GenerallyColors" ) ) {
                            } else if( xmlReader.Name.Equals( "GenerallyColor" ) ) {
                                readGenerallyColor( xmlReader );
                            } else if( xmlReader.Name.Equals( "TrendConfig" ) ) {
                                readTrendConfig( xmlReader );
                            } else if( xmlReader.Name.Equals( "BACnetSc" ) ) {
                                readBACnetScConfig( xmlReader );
                            }
                        }

                        break;
                    }
                }
         
                // Reached only after the whole document has been read; the message then gets the
                // same path prefix as any other error.
                if( invalidVersion ) {
                    throw new Exception( "invalid version" );
                }
            } catch( Exception ex ) {
                // Every failure, including the version check, is rethrown as a plain Exception
                // carrying the path and the inner message; the original exception object and its
                // type are not kept.
                throw new Exception( "File=" + filePath + ", Error=" + ex.Message );
            } finally {
                // The reader is closed before the stream it reads from; the null checks cover a
                // failure in either constructor.
                if( xmlReader != null ) {
                    xmlReader.Close();
                }
                if( fileStream != null ) {
                    fileStream.Close();
                }
            }
		}
		/// <summary>
		/// Called with the reader on the Generally start tag. Each known child goes to its value
		/// reader, which returns just after that child's end tag, and unknown children and their
		/// contents are passed over. Returns on the Generally end tag, or when the input ends if
		/// that tag never comes.
		/// </summary>
		private void readGenerally( XmlReader rd )
		{
			while( rd.Read() ) {
				switch( rd.NodeType ) {
				case XmlNodeType.Element:
                    switch( rd.Name ) {
                    case "Project":
                        readProject( rd );
                        break;
                    case "RefreshTime":
                        readRefreshTime( rd );
                        break;
                    case "DefaultResolution":
                        readDefaultResolution( rd );
                        break;
                    case "UserName":
                        readUserName( rd );
                        break;
                    case "UseNativeText":
                        readUseNativeText( rd );
                        break;
                    case "ValueBackColor":
                        readValueBackColor( rd );
                        break;
                    }
					break;
				case XmlNodeType.EndElement:
					if( rd.Name.Equals( "Generally" ) ) {
						return;
					}
					break;
				}
			}
		}
        /// <summary>
        /// Takes the text of each Value element under Project; if several appear the last one wins,
        /// and an empty Value gives an empty project name.
        /// </summary>
        private void readProject( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            prjInfo.Project = v.ToString();
                        } catch( Exception ex ) {
                            throw new Exception( "Project: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "Project" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readRefreshTime( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            // Convert.ToInt32 uses the current culture and allows surrounding
                            // spaces, but 1.5 or an empty Value throws; the message then reads
                            // File=path, Error=RefreshTime: followed by the parser's text.
                            appSettings.RefreshTime = Convert.ToInt32( v );
                        } catch( Exception ex ) {
                            throw new Exception( "RefreshTime: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "RefreshTime" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
		private void readDefaultResolution( XmlReader rd )
		{
			while( rd.Read() ) {
				switch( rd.NodeType ) {
				case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            // en-GB fixes '.' as the decimal point to match the writer, so 0.25
                            // reads as 0.25 on any machine; a comma counts as a group separator,
                            // so 1,5 reads as 15.
                            appSettings.DefaultResolution = Convert.ToDouble( v, CultureInfo.CreateSpecificCulture("en-GB") );
                        } catch( Exception ex ) {
                            throw new Exception( "DefaultResolution: " + ex.Message );
                        }
                    }
					break;
				case XmlNodeType.EndElement:
					if( rd.Name.Equals( "DefaultResolution" ) ) {
						return;
					}
					break;
				}
			}
		}
        private void readUserName( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            // Leading and trailing whitespace around the text inside Value is
                            // dropped before storing.
                            appSettings.UserName = v.Trim();
                        } catch( Exception ex ) {
                            throw new Exception( "UserName: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "UserName" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readUseNativeText( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            // Any integer other than 0 turns the option on, so 1, 2 and -1 all
                            // give true, while non-numeric text throws.
                            appSettings.UseNativeText = ( Convert.ToInt32( v ) == 0 ? false : true );
                        } catch( Exception ex ) {
                            throw new Exception( "UseNativeText: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "UseNativeText" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
		private void readValueBackColor( XmlReader rd )
		{
			while( rd.Read() ) {
				switch( rd.NodeType ) {
				case XmlNodeType.Element:
					if( rd.Name == "Value" ) {
						string v = rd.ReadString();
                        try {
                            // Value must start with eight hex digits in AARRGGBB order, as
                            // toArgbHex in the writer produces; a shorter or non-hex string throws
                            // with the ValueBackColor prefix.
                            appSettings.ValueBackColor = this.fromArgbHex( v );
                        } catch( Exception ex ) {
                            throw new Exception( "ValueBackColor: " + ex.Message );
                        }
					}
					break;
				case XmlNodeType.EndElement:
					if( rd.Name.Equals( "ValueBackColor" ) ) {
						return;
					}
					break;
				}
			}
		}

        /// <summary>
        /// Colors are matched to slots by position. Each CustomColor start tag moves the counter
        /// on, and a Value that follows is stored at that slot, so each Value must come after its
        /// CustomColor tag. Starting at -1 makes the first CustomColor slot 0 and the third slot 2.
        /// Errors here get no prefix, only the path added by ReadXmlFile.
        /// </summary>
        private void readCustomColors( XmlReader rd )
		{
			int cnt = -1;

            while( rd.Read() ) {
				switch( rd.NodeType ) {
				case XmlNodeType.Element:
					string s = rd.Name;
                    switch( s ) {
                    case "CustomColor":
						++cnt;
                        break;
                    case "Value":
						string v = rd.ReadString();
						// Two Values inside one CustomColor land in the same slot, and the second
						// overwrites the first.
						appSettings.CustomColors[ cnt ] = this.fromArgbHex( v );
						break;
					}
					break;
                case XmlNodeType.EndElement:
					if( rd.Name.Equals( "CustomColors" ) ) {
						return;
					}
					break;
				}
			}
		}
		/// <summary>
		/// The Name attribute is read first, while the reader is still on the start tag, and a
		/// missing one throws. The Read calls afterwards leave the attribute and move into the
		/// element's children.
		/// </summary>
		private void readGenerallyColor( XmlReader rd )
		{
			if( rd.MoveToAttribute( "Name" ) == false ) {
				throw new Exception( "GenerallyColor: no attribute 'Name'" );
			}
			if( rd.ReadAttributeValue() == false ) {
				throw new Exception( "GenerallyColor: invalid attribute 'Name'" );
			}

			// An empty Name such as Name="" yields an empty string, which matches no case below.
			string attr_name = rd.Value;

			while( rd.Read() ) {
				switch( rd.NodeType ) {
				case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        // For an unknown name the Value is read and thrown away without being
                        // parsed. A bad hex value for a known name throws out of this method with
                        // no prefix.
                        switch( attr_name ) {
                        case "DatelistEffectivePeriodColor":
                            appSettings.DatelistEffectivePeriodColor = fromArgbHex( v );
                            break;
                        case "ListOddRowsBackColor":
                            appSettings.ListOddRowsBackColor = fromArgbHex( v );
                            break;
                        }
                    }
					break;
				case XmlNodeType.EndElement:
					if( rd.Name.Equals( "GenerallyColor" ) ) {
						return;
					}
					break;
				}
			}
		}
		/// <summary>
		/// Uses the same pattern as readGenerallyColor, mapping five fixed names to single
		/// properties and MultistateColorN to a numbered slot.
		/// </summary>
		private void readObjectStateColor( XmlReader rd )
		{
			if( rd.MoveToAttribute( "Name" ) == false ) {
				throw new Exception( "ObjectStateColor: no attribute 'Name'" );
			}
			if( rd.ReadAttributeValue() == false ) {
				throw new Exception( "ObjectStateColor: invalid attribute 'Name'" );
			}

			string attr_name = rd.Value;

			while( rd.Read() ) {
				switch( rd.NodeType ) {
				case XmlNodeType.Element:
					if( rd.Name == "Value" ) {
						string v = rd.ReadString();
                        switch( attr_name ) {
                        case "SpecialDefaultColor":
                            appSettings.ObjectStateColors.SpecialDefaultColor = fromArgbHex( v );
                            break;
                        case "SpecialNullColor":
                            appSettings.ObjectStateColors.SpecialNullColor = fromArgbHex( v );
                            break;
                        case "SpecialUnspecifiedColor":
                            appSettings.ObjectStateColors.SpecialUnspecifiedColor = fromArgbHex( v );
                            break;
                        case "BinaryInactiveColor":
                            appSettings.ObjectStateColors.BinaryInactiveColor = fromArgbHex( v );
                            break;
                        case "BinaryActiveColor":
                            appSettings.ObjectStateColors.BinaryActiveColor = fromArgbHex( v );
                            break;
                        default:
                            // 15 is the length of MultistateColor, so MultistateColor7 leaves 7
                            // and calls SetMultistateColor(7, ...). The number is passed as
                            // written, matching the 1 to 12 the writer emits.
                            if( attr_name.StartsWith( "MultistateColor" ) ) {
                                // Any failure in this branch, such as an empty or non-numeric
                                // suffix, bad hex or an exception from SetMultistateColor, is
                                // swallowed, so that entry is skipped and reading goes on.
                                try {
                                    int ix = Convert.ToInt32( attr_name.Substring( 15, attr_name.Length-15 ) );
                                    appSettings.ObjectStateColors.SetMultistateColor( ix, this.fromArgbHex( v ) );
                                } catch( Exception ) {
                                }
                            }
                            break;
                      }
					}
					break;
				case XmlNodeType.EndElement:
					if( rd.Name.Equals( "ObjectStateColor" ) ) {
						return;
					}
					break;
				}
			}
		}
        /// <summary>
        /// Dispatches TrendConfig children the same way readGenerally does and returns on the
        /// TrendConfig end tag; CurveColors adds one more level of nesting, handled by
        /// readCurveColors.
        /// </summary>
        private void readTrendConfig( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    switch( rd.Name ) {
                    case "BackColor1":
                        readBackColor1( rd );
                        break;
                    case "BackColor2":
                        readBackColor2( rd );
                        break;
                    case "BackgroundMode":
                        readBackgroundMode( rd );
                        break;
                    case "ShowWidgets":
                        readShowWidgets( rd );
                        break;
                    case "PrintBackground":
                        readPrintBackground( rd );
                        break;
                    case "PrintTrackingData":
                        readPrintTrackingData( rd );
                        break;
                    case "GridColor":
                        readGridColor( rd );
                        break;
                    case "CurveColors":
                        readCurveColors( rd );
                        break;
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "TrendConfig" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Only DeviceUuid is recognised; other children are passed over until the BACnetSc end
        /// tag.
        /// </summary>
        private void readBACnetScConfig( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "DeviceUuid" ) {
                        readDeviceUuid( rd );
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "BACnetSc" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readBackColor1( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            // Parsed as an AARRGGBB hex string; a bad value is reported with the
                            // BackColor1 prefix.
                            appSettings.TrendConfig.BackColor1 = this.fromArgbHex( v );
                        } catch( Exception ex ) {
                            throw new Exception( "BackColor1: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "BackColor1" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readBackColor2( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            appSettings.TrendConfig.BackColor2 = this.fromArgbHex( v );
                        } catch( Exception ex ) {
                            throw new Exception( "BackColor2: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "BackColor2" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readBackgroundMode( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            // The integer is cast straight to the enum, and a C# cast does not
                            // check that the value names a defined member, so any integer is
                            // stored as it stands.
                            appSettings.TrendConfig.BackgroundMode = (ALROREN.Trend.TrendControl.BackgroundFillStyle)Convert.ToInt32( v );
                        } catch( Exception ex ) {
                            throw new Exception( "BackgroundMode: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "BackgroundMode" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readShowWidgets( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            // Only the exact text 1 gives true; 0, true, or 1 with surrounding
                            // spaces all give false.
                            appSettings.TrendConfig.ShowWidgets = ( v == "1" ? true : false ); 
                        } catch( Exception ex ) {
                            throw new Exception( "ShowWidgets: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "ShowWidgets" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readPrintBackground( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            // Uses the same exact-1 rule as ShowWidgets.
                            appSettings.TrendConfig.PrintBackground = ( v == "1" ? true : false ); 
                        } catch( Exception ex ) {
                            throw new Exception( "PrintBackground: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "PrintBackground" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readPrintTrackingData( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            // Uses the same exact-1 rule as ShowWidgets.
                            appSettings.TrendConfig.PrintTrackingData = ( v == "1" ? true : false ); 
                        } catch( Exception ex ) {
                            throw new Exception( "PrintTrackingData: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "PrintTrackingData" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readGridColor( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString();
                        try {
                            appSettings.TrendConfig.GridColor = this.fromArgbHex( v );
                        } catch( Exception ex ) {
                            throw new Exception( "GridColor: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "GridColor" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readCurveColors( XmlReader rd )
        {
            // Hands each CurveColor child to readCurveColor and skips anything else until the
            // CurveColors end tag.
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "CurveColor" ) {
                        readCurveColor( rd );
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "CurveColors" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        private void readCurveColor( XmlReader rd )
        {
			if( rd.MoveToAttribute( "Name" ) == false ) {
				throw new Exception( "CurveColor: no attribute 'Name'" );
			}
			if( rd.ReadAttributeValue() == false ) {
				throw new Exception( "CurveColor: invalid attribute 'Name'" );
			}

			string attr_name = rd.Value;

			while( rd.Read() ) {
				switch( rd.NodeType ) {
				case XmlNodeType.Element:
					if( rd.Name == "Value" ) {
						string v = rd.ReadString();
                        if( attr_name.StartsWith( "Color" ) ) {
                            // Bad suffixes, bad hex and any exception from the assignment are
                            // swallowed, so that entry is skipped.
                            try {
                                // 5 is the length of Color, and the file counts from 1, so Color3
                                // gives index 2.
                                int ix = Convert.ToInt32( attr_name.Substring( 5, attr_name.Length-5 ) ) - 1;
                                // Indices at or past Count are dropped, so a file with more curve
                                // colors than the list holds never grows it.
                                if( ix < appSettings.TrendConfig.CurveColors.Count ) {
                                    appSettings.TrendConfig.CurveColors[ ix ] = this.fromArgbHex( v );
                                }
                            } catch( Exception ) {
                            }
					    }
                    }
					break;
				case XmlNodeType.EndElement:
					if( rd.Name.Equals( "CurveColor" ) ) {
						return;
					}
					break;
				}
			}
        }
        private void readDeviceUuid( XmlReader rd )
        {
            while( rd.Read() ) {
                switch( rd.NodeType ) {
                case XmlNodeType.Element:
                    if( rd.Name == "Value" ) {
                        string v = rd.ReadString().Trim();
                        try {
                            // Guid.Parse accepts plain 32-digit, hyphenated, braced and
                            // parenthesised forms. ToString stores the lower-case hyphenated
                            // 8-4-4-4-12 form, so a braced value loses its braces. An empty or
                            // malformed value throws with the DeviceUuid prefix.
                            Guid uuid = Guid.Parse( v );
                            appSettings.BACnetScConfig.DeviceUuid = uuid.ToString();
                        } catch( Exception ex ) {
                            throw new Exception( "DeviceUuid: " + ex.Message );
                        }
                    }
                    break;
                case XmlNodeType.EndElement:
                    if( rd.Name.Equals( "DeviceUuid" ) ) {
                        return;
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Splits the first eight characters into AA RR GG BB pairs and parses each in base 16, so
        /// 80FF0000 gives A=128, R=255, G=0, B=0. Lower-case digits are accepted and characters
        /// past the eighth are ignored. Nothing is trimmed, so whitespace before the digits
        /// misaligns the pairs. Fewer than eight characters make Substring throw and a non-hex pair
        /// makes Convert throw; each caller decides whether that error is prefixed, passed on or
        /// swallowed.
        /// </summary>
        private Color fromArgbHex( string argb )
{
	        string aHex = argb.Substring( 0, 2 );
            string rHex = argb.Substring( 2, 2 );
	        string gHex = argb.Substring( 4, 2 );
	        string bHex = argb.Substring( 6, 2 );
            return Color.FromArgb(
                Convert.ToInt32( aHex, 16 ),
                Convert.ToInt32( rHex, 16 ),
                Convert.ToInt32( gHex, 16 ),
                Convert.ToInt32( bHex, 16 ) );
        }
    }
}
