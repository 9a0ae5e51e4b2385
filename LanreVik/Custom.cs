/*
 * Loads and saves a flat key=value settings file. The file holds field values, semicolon-separated
 * API keys and a checksum line. Read looks for the file at the given path, then in the user
 * app-data folder, then in program data. It fills the public fields and recomputes a checksum over
 * the lines it parsed, and Is compares that with the stored chk value. Write emits the fields in a
 * fixed order and appends a chk line computed by Check, then caches the lines so later Read calls
 * return at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace LanreVik {

    class Custom {

        /// <summary>
        /// Bare file name with no extension, joined onto the user or program-data folder by the two
        /// GetFilePath helpers.
        /// </summary>
        const string m_sFILENAME_CONFIG = "custom";

        /// <summary>
        /// Key of the checksum line; Read and Write both leave this line out of the sum.
        /// </summary>
        const string m_sCHK           = "chk";
        const string m_sAPI_KEYS      = "ak";
        const string m_sARTICLENO     = "articleno";
        const string m_sMATCHCODE     = "matchcode";
        const string m_sWEIGHT        = "weight";
        const string m_sTEXTSHORT     = "textshort";
        const string m_sTEXTSHORTDESC = "textshortdesc";
        const string m_sTEXTLONG      = "textlongdesc";
        const string m_sBARCODE       = "barcode";
        const string m_sPRICE         = "price";
        const string m_sCUSTOM1       = "custom1";
        const string m_sCUSTOM2       = "custom2";
        const string m_sCUSTOM3       = "custom3";
        const string m_sCUSTOM4       = "custom4";
        const string m_sCUSTOM5       = "custom5";
        const string m_sCUSTOM6       = "custom6";

        /// <summary>
        /// Lines last read or successfully written; while non-null, Read returns true without
        /// touching the disk.
        /// </summary>
        string[] m_saFile;

        public string   m_sChk_Ref; // comparison value with original hash value
        public string   m_sChk_File;  // hash value stored in the file
        public string[] m_saApiKeys;
        public string   m_sArticleNo;
        public string   m_sMatchcode;
        public string   m_sWeight;
        public string   m_sTextShort;
        public string   m_sTextShortDesc;
        public string   m_sTextLong;
        public string   m_sBarcode;
        public string   m_sPrice;
        public string   m_sCustom1;
        public string   m_sCustom2;
        public string   m_sCustom3;
        public string   m_sCustom4;
        public string   m_sCustom5;
        public string   m_sCustom6;


        /// <summary>
        /// After a successful Read of a file with no chk line, m_sChk_File stays null while
        /// m_sChk_Ref is set, so this returns false.
        /// </summary>
        public bool Is() {
            return m_sChk_File == m_sChk_Ref;
        }
        
        /// <summary>
        /// Exact, case-sensitive match against the keys split from the ak line; no keys loaded or a
        /// blank argument gives false.
        /// </summary>
        public bool AkVal( string i_sAk ) {
            if( ( m_saApiKeys == null ) || string.IsNullOrWhiteSpace( i_sAk ) ) {
                return false;
            }
            return m_saApiKeys.Contains( i_sAk );
        }
        
        public bool Read( string i_sPath ) {
            // Cached content wins even when a different path is passed, so a second Read never
            // reloads or switches files.
            if( m_saFile != null ) {
                return true;
            }
            
            m_saFile = null;
            
            string sPath = i_sPath;
            
            // Fallback order is the given path, then the user app-data copy, then the program-data
            // copy; the first that exists is used.
            if( File.Exists( sPath ) == false ) {
                sPath = GetFilePathUSER();
            }
            
            if( File.Exists( sPath ) == false ) {
                sPath = GetFilePathPROGRAM_DATA();
            }
            
            if( File.Exists( sPath ) ) {
                // A read error is swallowed, leaving m_saFile null so the method returns false
                // with no fields changed.
                try {
                    m_saFile = File.ReadAllLines( sPath );
                } catch {
                }
            }
            
            if( m_saFile == null ) {
                return false;
            }
            double dChk = 0;
            foreach( var sLine in m_saFile ) {
                if( sLine == null ) {
                    continue;
                }
                if( sLine == "" ) {
                    continue;
                }
                if( sLine.StartsWith( "#" ) ) {
                    continue;
                }
                // Splits only at the first '=', so values may themselves contain '='; lines
                // without '=' are skipped and add nothing to the checksum.
                string[] saSplit = sLine.Split( new char[] { '=' }, 2 );
                if( saSplit.Length != 2 ) {
                    continue;
                }
                // Keys and values are trimmed; unrecognised keys set no field but still count
                // toward the checksum below.
                string sKey   = saSplit[ 0 ].Trim( );
                string sValue = saSplit[ 1 ].Trim( );
                if( sKey == m_sCHK ) {
                    m_sChk_File = sValue;
                } else
                if( sKey == m_sAPI_KEYS ) {
                    m_saApiKeys = SplitValue( sValue );
                } else
                if( sKey == m_sARTICLENO ) {
                    m_sArticleNo = sValue;
                } else
                if( sKey == m_sMATCHCODE ) {
                    m_sMatchcode = sValue;
                } else
                if( sKey == m_sWEIGHT ) {
                    m_sWeight = sValue;
                } else
                if( sKey == m_sTEXTSHORT ) {
                    m_sTextShort = sValue;
                } else
                if( sKey == m_sTEXTSHORTDESC ) {
                    m_sTextShortDesc = sValue;
                } else
                if( sKey == m_sTEXTLONG ) {
                    m_sTextLong = sValue;
                } else
                if( sKey == m_sBARCODE ) {
                    m_sBarcode = sValue;
                } else
                if( sKey == m_sPRICE ) {
                    m_sPrice = sValue;
                } else
                if( sKey == m_sCUSTOM1 ) {
                    m_sCustom1 = sValue;
                } else
                if( sKey == m_sCUSTOM2 ) {
                    m_sCustom2 = sValue;
                } else
                if( sKey == m_sCUSTOM3 ) {
                    m_sCustom3 = sValue;
                } else
                if( sKey == m_sCUSTOM4 ) {
                    m_sCustom4 = sValue;
                } else
                if( sKey == m_sCUSTOM5 ) {
                    m_sCustom5 = sValue;
                } else
                if( sKey == m_sCUSTOM6 ) {
                    m_sCustom6 = sValue;
                }
                // Hashes the raw untrimmed line, so adding spaces around '=' changes the checksum
                // even though the parsed values are the same.
                if( sKey != m_sCHK ) {
                    int iHashLine = Hash( sLine );
                    dChk += ( iHashLine * iHashLine * 3.14 ) + ( (double) iHashLine / 2.71 );
                }
            }

            // Both comma and dot decimal separators become 'E', so the text compares equal with
            // Write's output whichever separator the current culture uses.
            m_sChk_Ref = dChk.ToString( ).Replace( ",", "E" ).Replace( ".", "E" );
            return true;
        }

        public bool Write( string i_sPath ) {

            var saFile = new List<string>();
           
            // A null field is written as "key=" because concatenation treats null as empty;
            // reading it back gives "" rather than null.
            saFile.Add( FormatLine( m_sAPI_KEYS,      JoinValue( m_saApiKeys )    ) );
            saFile.Add( FormatLine( m_sARTICLENO,     m_sArticleNo     ) );
            saFile.Add( FormatLine( m_sMATCHCODE,     m_sMatchcode     ) );
            saFile.Add( FormatLine( m_sWEIGHT,        m_sWeight        ) );
            saFile.Add( FormatLine( m_sTEXTSHORT,     m_sTextShort     ) );
            saFile.Add( FormatLine( m_sTEXTSHORTDESC, m_sTextShortDesc ) );
            saFile.Add( FormatLine( m_sTEXTLONG,      m_sTextLong      ) );
            saFile.Add( FormatLine( m_sBARCODE,       m_sBarcode       ) );
            saFile.Add( FormatLine( m_sPRICE,         m_sPrice         ) );
            saFile.Add( FormatLine( m_sCUSTOM1,       m_sCustom1       ) );
            saFile.Add( FormatLine( m_sCUSTOM2,       m_sCustom2       ) );
            saFile.Add( FormatLine( m_sCUSTOM3,       m_sCustom3       ) );
            saFile.Add( FormatLine( m_sCUSTOM4,       m_sCustom4       ) );
            saFile.Add( FormatLine( m_sCUSTOM5,       m_sCustom5       ) );
            saFile.Add( FormatLine( m_sCUSTOM6,       m_sCustom6       ) );

            // The sum covers only the lines above; the chk line is appended after it, matching
            // Read, which skips the chk key.
            double dChk = Check( saFile.ToArray() );
            string sChk = dChk.ToString( ).Replace( ",", "E" ).Replace( ".", "E" );
            saFile.Add( FormatLine( m_sCHK, sChk ) );

            try {
                File.WriteAllLines( i_sPath, saFile.ToArray() );
                // The cache is set only after the write succeeds; on failure the method returns
                // false and the cache keeps its earlier content.
                m_saFile = saFile.ToArray();
                return true;
            } catch {
            }
            
            return false;
        }
        
        private string GetFilePathPROGRAM_DATA() {
            return Path.Combine( Program.GetPath_PROGRAM_DATA(), m_sFILENAME_CONFIG );
        }
        
        private string GetFilePathUSER() {
            return Path.Combine( Program.GetPath_USER_APP_DATA(), m_sFILENAME_CONFIG );
        }
        
        /// <summary>
        /// Blank input gives an empty array; otherwise entries are not trimmed, and "a;;b" yields
        /// three entries with an empty middle one.
        /// </summary>
        private string[] SplitValue( string i_sValue ) {
            if( String.IsNullOrWhiteSpace( i_sValue ) ) {
                return new string[]{ };
            }
            return ( i_sValue.Split( ';' ) );
        }
        
        private string JoinValue( string[] i_saValues ) {
            if( i_saValues == null ) {
                return "";
            }
            return ( string.Join( ";", i_saValues ) );
        }
        
        private string FormatLine( string i_sName, string i_sValue ) {
            return( i_sName + "=" + i_sValue );
        }
        // int32 from string

        int Hash( string i_sString ) {
            int iHash = 0;

            // Adds up the UTF-16 code units, so the order of characters does not matter: "ab" and
            // "ba" hash the same.
            foreach( char c in i_sString ) {
                iHash += c;
            }
            return iHash;
        }

        // double from line array

        double Check( string[] i_saFile ) {
            double dChk = 0;

            // Same per-line formula as Read: for the line "a=b", the hash is 97+61+98 = 256,
            // adding 65536*3.14 + 256/2.71 ≈ 205783.04 + 94.46 = 205877.50.
            foreach( string sLine in i_saFile ) {
                int iHashLine = Hash( sLine );
                dChk += ( iHashLine * iHashLine * 3.14 ) + ( (double) iHashLine / 2.71 );
            }
            return dChk;
        }
    }
}
