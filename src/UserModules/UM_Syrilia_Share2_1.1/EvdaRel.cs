/*
 * Turns pushes and analog settings into framed text commands on TX__DOLLAR__, and turns text
 * replies on RX__DOLLAR__ back into feedback outputs. Each push handler builds its command with
 * MakeString between the delimiters D1 and D2, which FunctionMain picks from the CONTROL
 * parameter. The analog handlers only store checked values (IPIP, ILEFT, IBKGND), which the PIP
 * and advanced push handlers later put into their commands. A reply is cut at "ACK\r": one that
 * holds "=>" is split into fields by SEARCH and applied to the outputs by UPDATE, while any other
 * reply may send a GET poll, throttled by READYTOPOLL and the WAITTOPOLL timer.
 * LogosSplusInitialize must run before anything else, because it creates every string, signal,
 * wait delegate and handler binding that the rest of the code uses.
 */
namespace UserModule_EVDAREL
{
    using System;
    using Crestron.SimplSharp;
    using Crestron.Logos.SplusObjects;
    using Crestron.Logos.SplusLibrary;
    
        /// <summary>
        /// One instance holds all the module state. The push, change and wait handlers below all
        /// read and write the same fields, for example P1, P2, STEMP, SVIEW and READYTOPOLL.
        /// </summary>
        public class UserModuleClass_EVDAREL : SplusObject
        {
            static CCriticalSection g_criticalSection = new CCriticalSection();
            
            /// <summary>
            /// Class to implement SIMPL+ NVRAM storage structure
            /// </summary>
            [SplusStructAttribute(-1, true, false)]
            public class SplusNVRAM : SplusStructureBase
            {
            
                /// <summary>
                /// The NVRAM structure declares no members. It exists only so that
                /// LogosSplusInitialize can build it and assign it to NVRAM.
                /// </summary>
                public SplusNVRAM( SplusObject __caller__ ) : base( __caller__ ) {}
                
            
            }
            
            private SplusNVRAM _SplusNVRAM;
            
            /// <summary>
            /// These are signal indexes. LogosSplusInitialize uses each one as both the constructor
            /// index and the list key, so each must stay unique within its kind: digital inputs
            /// 0–14, analog/serial inputs 0–3 (RX shares this range), digital outputs 0–5 and
            /// analog/serial outputs 0–8 (string outputs share this range).
            /// </summary>
            const uint BASIC_SINGLE1__DigitalInput__ = 0;
            const uint BASIC_SINGLE2__DigitalInput__ = 1;
            const uint BASIC_SIDEBYSIDE__DigitalInput__ = 2;
            const uint BASIC_BIGANDSMALL__DigitalInput__ = 3;
            const uint BASIC_PIP__DigitalInput__ = 4;
            const uint SWAP__DigitalInput__ = 5;
            const uint BLACK__DigitalInput__ = 6;
            const uint SHOW__DigitalInput__ = 7;
            const uint SAVEASDEFAULT__DigitalInput__ = 8;
            const uint REBOOTDEVICE__DigitalInput__ = 9;
            const uint FACTORYDEFAULT__DigitalInput__ = 10;
            const uint ADV_SIDEBYSIDE__DigitalInput__ = 11;
            const uint ADV_BIGANDSMALL__DigitalInput__ = 12;
            const uint ADV_PIP__DigitalInput__ = 13;
            const uint POLL__DigitalInput__ = 14;
            const uint PIP_LOCATION__AnalogSerialInput__ = 0;
            const uint ADV_LEFT_INPUT__AnalogSerialInput__ = 1;
            const uint ADV_BACKGROUND_INPUT__AnalogSerialInput__ = 2;
            const uint RX__DOLLAR____AnalogSerialInput__ = 3;
            const uint SINGLE1_FB__DigitalOutput__ = 0;
            const uint SINGLE2_FB__DigitalOutput__ = 1;
            const uint SIDEBYSIDE_FB__DigitalOutput__ = 2;
            const uint BIGANDSMALL_FB__DigitalOutput__ = 3;
            const uint PIP_FB__DigitalOutput__ = 4;
            const uint BLACK_FB__DigitalOutput__ = 5;
            const uint PIP_LOCATION_FB__AnalogSerialOutput__ = 0;
            const uint LEFT_INPUT_FB__AnalogSerialOutput__ = 1;
            const uint BACKGROUND_INPUT_FB__AnalogSerialOutput__ = 2;
            const uint FX3_FIRMWARE__AnalogSerialOutput__ = 3;
            const uint FPGA_FIRMWARE__AnalogSerialOutput__ = 4;
            const uint EDID__AnalogSerialOutput__ = 5;
            const uint SOURCE1_RES__AnalogSerialOutput__ = 6;
            const uint SOURCE2_RES__AnalogSerialOutput__ = 7;
            const uint TX__DOLLAR____AnalogSerialOutput__ = 8;
            /// <summary>
            /// CONTROL is read only once, in FunctionMain. A value of 1 selects "$" framing for
            /// every command; any other value selects "&lt;" and "&gt;".
            /// </summary>
            const uint CONTROL__Parameter__ = 10;
            DigitalInput BASIC_SINGLE1;
            DigitalInput BASIC_SINGLE2;
            DigitalInput BASIC_SIDEBYSIDE;
            DigitalInput BASIC_BIGANDSMALL;
            DigitalInput BASIC_PIP;
            DigitalInput SWAP;
            DigitalInput BLACK;
            DigitalInput SHOW;
            DigitalInput SAVEASDEFAULT;
            DigitalInput REBOOTDEVICE;
            DigitalInput FACTORYDEFAULT;
            DigitalInput ADV_SIDEBYSIDE;
            DigitalInput ADV_BIGANDSMALL;
            DigitalInput ADV_PIP;
            DigitalInput POLL;
            AnalogInput PIP_LOCATION;
            AnalogInput ADV_LEFT_INPUT;
            AnalogInput ADV_BACKGROUND_INPUT;
            BufferInput RX__DOLLAR__;
            DigitalOutput SINGLE1_FB;
            DigitalOutput SINGLE2_FB;
            DigitalOutput SIDEBYSIDE_FB;
            DigitalOutput BIGANDSMALL_FB;
            DigitalOutput PIP_FB;
            DigitalOutput BLACK_FB;
            AnalogOutput PIP_LOCATION_FB;
            AnalogOutput LEFT_INPUT_FB;
            AnalogOutput BACKGROUND_INPUT_FB;
            StringOutput FX3_FIRMWARE;
            StringOutput FPGA_FIRMWARE;
            StringOutput EDID;
            StringOutput SOURCE1_RES;
            StringOutput SOURCE2_RES;
            StringOutput TX__DOLLAR__;
            UShortParameter CONTROL;
            ushort I = 0;
            /// <summary>
            /// P1 and P2 are scratch character positions written by SEARCH. Because they are fields
            /// and not locals, every SEARCH call overwrites the values left by the previous one.
            /// </summary>
            ushort P1 = 0;
            ushort P2 = 0;
            /// <summary>
            /// D1 and D2 are one-character delimiters placed before and after every outgoing
            /// command. They stay empty until FunctionMain fills them.
            /// </summary>
            private CrestronString D1;
            private CrestronString D2;
            /// <summary>
            /// IPIP indexes SPIP and holds 1–4 (default 3, which is "BR"). ILEFT and IBKGND hold 1
            /// or 2 (default 1) and are sent as decimal digits by the advanced commands.
            /// </summary>
            ushort IPIP = 0;
            ushort ILEFT = 0;
            ushort IBKGND = 0;
            /// <summary>
            /// READYTOPOLL is the poll gate. While it is 1, the next reply without "=&gt;" may send
            /// a GET; sending clears it, and WAITTOPOLL_CallbackFn sets it back to 1.
            /// </summary>
            ushort READYTOPOLL = 0;
            /// <summary>
            /// STEMP holds one reply up to and including "ACK\r", with a capacity of 255
            /// characters. SPOS, SBLACK and SVIEW hold fields parsed out of that reply.
            /// </summary>
            CrestronString STEMP;
            CrestronString SPOS;
            CrestronString SBLACK;
            CrestronString SVIEW;
            CrestronString SDELIMITER;
            /// <summary>
            /// SPIP has five slots, and slot 0 is left unused. Slots 1–4 hold "TR", "TL", "BR" and
            /// "BL", so a PIP_LOCATION value can index its position code directly.
            /// </summary>
            CrestronString[] SPIP;
            private WaitFunction WAITTOPOLL_Callback;
            private WaitFunction WAITTOGETAFTERREBOOT_Callback;
            private WaitFunction WAITTOREBOOTAFTERFACTORYDEFAULT_Callback;
            private WaitFunction WAITTOGETAFTERFACTORYDEFAULT_Callback;
            object SAVEASDEFAULT_OnPush_8 ( Object __EventInfo__ )
            
                { 
                SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
                try
                {
                    SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                    
                    __context__.SourceCodeLine = 317;
                    // This expires a pending WAITTOPOLL at once, so its callback sets READYTOPOLL
                    // back to 1. The next plain reply can then poll without waiting out the five
                    // seconds.
                    RetimeWait ( 0 , "WAITTOPOLL" ) ;
                    __context__.SourceCodeLine = 317;
                    // With CONTROL set to 1 this sends "$SAVE$"; otherwise it sends "<SAVE>".
                    MakeString ( TX__DOLLAR__ , "{0}SAVE{1}", D1 , D2 ) ; 
                    
                    
                }
                catch(Exception e) { ObjectCatchHandler(e); }
                finally { ObjectFinallyHandler( __SignalEventArg__ ); }
                return this;
            }
            
        
    /// <summary>
    /// Clears the five layout flags but leaves BLACK_FB and the analog feedback alone. UPDATE calls
    /// it before raising one flag, so only one layout flag ends up high.
    /// </summary>
    private void CLEAROUTPUT (  SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 183;
        SINGLE1_FB.Value = 0 ; 
        __context__.SourceCodeLine = 184;
        SINGLE2_FB.Value = 0 ; 
        __context__.SourceCodeLine = 185;
        SIDEBYSIDE_FB.Value = 0 ; 
        __context__.SourceCodeLine = 186;
        BIGANDSMALL_FB.Value = 0 ; 
        __context__.SourceCodeLine = 187;
        PIP_FB.Value = 0 ; 
        
        
        }
        
    /// <summary>
    /// Returns the text between the first S1 in SOURCE and the next S2 after it, or "-" when either
    /// marker is missing. Example: for SOURCE "X FX3 =&gt; 7\r", the key "FX3 =&gt;" is found at
    /// 1-based position 3, so P1 = 3 + 6 = 9; "\r" is found at 11, so the result is Mid(SOURCE, 9,
    /// 2), which is " 7".
    /// </summary>
    private CrestronString SEARCH (  SplusExecutionContext __context__, CrestronString S1 , CrestronString S2 , CrestronString SOURCE )
        { 
        __context__.SourceCodeLine = 192;
        if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.Find( S1 , SOURCE ) > 0)) ) 
            { 
            __context__.SourceCodeLine = 194;
            // Find is 1-based, so adding the key's length makes P1 point at the first character
            // after the key.
            P1 = (ushort) ( (Functions.Find( S1 , SOURCE ) + Functions.Length( S1 )) ) ; 
            __context__.SourceCodeLine = 196;
            // The search for S2 starts at P1, so the end marker found always follows the key,
            // never an earlier "\r" in the reply.
            if ( Functions.TestForTrue ( Functions.BoolToInt (Functions.Find( S2 , SOURCE , P1 ) > 0)) ) 
                { 
                __context__.SourceCodeLine = 198;
                P2 = (ushort) ( Functions.Find( S2 , SOURCE , P1 ) ) ; 
                __context__.SourceCodeLine = 199;
                // The length P2 - P1 leaves out the end marker. If the marker comes right after
                // the key, the length is 0 and the result is an empty string.
                return ( Functions.Mid( SOURCE , P1 , P2 - P1 ) ) ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 203;
                // The "-" placeholder matches none of the values that UPDATE compares against, so
                // a missing field leaves its feedback unchanged.
                return ( "-" ) ; 
                }
            
            } 
        
        else 
            {
            __context__.SourceCodeLine = 208;
            return ( "-" ) ; 
            }
        
        }
        
    /// <summary>
    /// Applies the parsed SBLACK and SVIEW to the feedback outputs. Fields that match no case leave
    /// their outputs as they were, so a partial report never clears feedback.
    /// </summary>
    private void UPDATE (  SplusExecutionContext __context__ ) 
        { 
        
        __context__.SourceCodeLine = 214;
        Trace( "function Update") ; 
        __context__.SourceCodeLine = 217;
        // Only "enabled" and "disabled" change BLACK_FB. Any other text, including the "-"
        // placeholder, keeps its last state.
        if ( Functions.TestForTrue ( Functions.BoolToInt (SBLACK == "enabled") ) ) 
            { 
            __context__.SourceCodeLine = 218;
            BLACK_FB.Value = 1 ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 219;
            if ( Functions.TestForTrue ( Functions.BoolToInt (SBLACK == "disabled") ) ) 
                { 
                __context__.SourceCodeLine = 220;
                BLACK_FB.Value = 0 ; 
                } 
            
            }
        
        __context__.SourceCodeLine = 223;
        // "S1" and "S2" must match the whole value. The other views are found with Find anywhere
        // in SVIEW and are tested in order: "SS", then "BS", then "PP".
        if ( Functions.TestForTrue ( Functions.BoolToInt (SVIEW == "S1")) ) 
            {
            __context__.SourceCodeLine = 225;
            // Outputs are cleared only when this flag is not already high, so the active flag is
            // not pulsed low when the same view is reported again.
            if ( Functions.TestForTrue ( Functions.BoolToInt (SINGLE1_FB.Value == 0)) ) 
                { 
                __context__.SourceCodeLine = 226;
                CLEAROUTPUT (  __context__  ) ; 
                }
            
            __context__.SourceCodeLine = 227;
            SINGLE1_FB.Value = 1 ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 229;
            if ( Functions.TestForTrue ( Functions.BoolToInt (SVIEW == "S2")) ) 
                {
                __context__.SourceCodeLine = 231;
                if ( Functions.TestForTrue ( Functions.BoolToInt (SINGLE2_FB.Value == 0)) ) 
                    { 
                    __context__.SourceCodeLine = 232;
                    CLEAROUTPUT (  __context__  ) ; 
                    }
                
                __context__.SourceCodeLine = 233;
                SINGLE2_FB.Value = 1 ; 
                } 
            
            else 
                {
                __context__.SourceCodeLine = 235;
                if ( Functions.TestForTrue ( Functions.Find( "SS" , SVIEW )) ) 
                    {
                    __context__.SourceCodeLine = 237;
                    if ( Functions.TestForTrue ( Functions.BoolToInt (SIDEBYSIDE_FB.Value == 0)) ) 
                        { 
                        __context__.SourceCodeLine = 238;
                        CLEAROUTPUT (  __context__  ) ; 
                        }
                    
                    __context__.SourceCodeLine = 239;
                    SIDEBYSIDE_FB.Value = 1 ; 
                    __context__.SourceCodeLine = 240;
                    // The third character is read as the left input digit; for example, "SS2"
                    // gives LEFT_INPUT_FB 2. The value assumes the view code starts at the first
                    // character of SVIEW.
                    LEFT_INPUT_FB.Value = (ushort) ( Functions.Atoi( Functions.Mid( SVIEW , 3 , 1 ) ) ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 242;
                    if ( Functions.TestForTrue ( Functions.Find( "BS" , SVIEW )) ) 
                        {
                        __context__.SourceCodeLine = 244;
                        if ( Functions.TestForTrue ( Functions.BoolToInt (BIGANDSMALL_FB.Value == 0)) ) 
                            { 
                            __context__.SourceCodeLine = 245;
                            CLEAROUTPUT (  __context__  ) ; 
                            }
                        
                        __context__.SourceCodeLine = 246;
                        BIGANDSMALL_FB.Value = 1 ; 
                        __context__.SourceCodeLine = 247;
                        // Same rule as side-by-side: "BS1" gives LEFT_INPUT_FB 1.
                        LEFT_INPUT_FB.Value = (ushort) ( Functions.Atoi( Functions.Mid( SVIEW , 3 , 1 ) ) ) ; 
                        } 
                    
                    else 
                        {
                        __context__.SourceCodeLine = 249;
                        if ( Functions.TestForTrue ( Functions.Find( "PP" , SVIEW )) ) 
                            {
                            __context__.SourceCodeLine = 251;
                            if ( Functions.TestForTrue ( Functions.BoolToInt (PIP_FB.Value == 0)) ) 
                                { 
                                __context__.SourceCodeLine = 252;
                                CLEAROUTPUT (  __context__  ) ; 
                                }
                            
                            __context__.SourceCodeLine = 253;
                            PIP_FB.Value = 1 ; 
                            __context__.SourceCodeLine = 254;
                            // The fifth character gives the background input; for example, "PPBR1"
                            // gives BACKGROUND_INPUT_FB 1.
                            BACKGROUND_INPUT_FB.Value = (ushort) ( Functions.Atoi( Functions.Mid( SVIEW , 5 , 1 ) ) ) ; 
                            __context__.SourceCodeLine = 256;
                            // Characters 3–4 hold the position code; for "PPBR1" this is "BR".
                            SPOS  .UpdateValue ( Functions.Mid ( SVIEW , 3 , 2 )  ) ; 
                            __context__.SourceCodeLine = 257;
                            // The numbers 1–4 follow the same order as SPIP, so feeding
                            // PIP_LOCATION_FB back into PIP_LOCATION selects the same position.
                            // "BR" gives 3, which is SPIP[3].
                            if ( Functions.TestForTrue ( Functions.BoolToInt (SPOS == "TR")) ) 
                                { 
                                __context__.SourceCodeLine = 258;
                                PIP_LOCATION_FB.Value = 1 ; 
                                } 
                            
                            else 
                                {
                                __context__.SourceCodeLine = 259;
                                if ( Functions.TestForTrue ( Functions.BoolToInt (SPOS == "TL")) ) 
                                    { 
                                    __context__.SourceCodeLine = 260;
                                    PIP_LOCATION_FB.Value = 2 ; 
                                    } 
                                
                                else 
                                    {
                                    __context__.SourceCodeLine = 261;
                                    if ( Functions.TestForTrue ( Functions.BoolToInt (SPOS == "BR")) ) 
                                        { 
                                        __context__.SourceCodeLine = 262;
                                        PIP_LOCATION_FB.Value = 3 ; 
                                        } 
                                    
                                    else 
                                        {
                                        __context__.SourceCodeLine = 263;
                                        // A position code outside the four known ones leaves
                                        // PIP_LOCATION_FB unchanged.
                                        if ( Functions.TestForTrue ( Functions.BoolToInt (SPOS == "BL")) ) 
                                            { 
                                            __context__.SourceCodeLine = 264;
                                            PIP_LOCATION_FB.Value = 4 ; 
                                            } 
                                        
                                        }
                                    
                                    }
                                
                                }
                            
                            }
                        
                        }
                    
                    }
                
                }
            
            
            }
            
        }
        
        /// <summary>
        /// Handles each change of the RX buffer. It takes one reply, parses it if it is a status
        /// report, or else may send a throttled poll, and always empties STEMP at the end.
        /// </summary>
        object RX__DOLLAR___OnChange_0 ( Object __EventInfo__ )
        
            { 
            SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
            try
            {
                SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
                
                __context__.SourceCodeLine = 273;
                // Takes the text up to and including the first "ACK\r" from RX__DOLLAR__. STEMP
                // keeps at most 255 characters of it.
                STEMP  .UpdateValue ( Functions.Gather ( "ACK\r"  , RX__DOLLAR__ )  ) ; 
                __context__.SourceCodeLine = 274;
                // Drops whatever is left in RX__DOLLAR__ after that first "ACK\r", so each event
                // handles exactly one reply.
                Functions.ClearBuffer ( RX__DOLLAR__ ) ; 
                __context__.SourceCodeLine = 275;
                if ( Functions.TestForTrue ( Functions.BoolToInt (1 == 1)) ) 
                    { 
                    __context__.SourceCodeLine = 276;
                    // The guard is constant, so every reply is traced.
                    Trace( "sTemp={0}", STEMP ) ; 
                    }
                
                __context__.SourceCodeLine = 278;
                // Every field in a report ends at the next carriage return, so this one delimiter
                // serves all seven SEARCH calls.
                SDELIMITER  .UpdateValue ( "\r"  ) ; 
                __context__.SourceCodeLine = 280;
                // "=>" marks a status report. Replies without it go to the polling branch instead.
                if ( Functions.TestForTrue ( Functions.Find( "=>" , STEMP )) ) 
                    {
                    __context__.SourceCodeLine = 282;
                    // The firmware, EDID and resolution keys end at "=>" with no trailing space,
                    // so these outputs keep the space that follows in the reply.
                    FX3_FIRMWARE  .UpdateValue ( SEARCH (  __context__ , "FX3 =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 283;
                    FPGA_FIRMWARE  .UpdateValue ( SEARCH (  __context__ , "FPGA =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 284;
                    EDID  .UpdateValue ( SEARCH (  __context__ , "EDID =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 285;
                    SOURCE1_RES  .UpdateValue ( SEARCH (  __context__ , "CAM =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 286;
                    SOURCE2_RES  .UpdateValue ( SEARCH (  __context__ , "CONT =>", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 287;
                    // The "VIEW => " key includes its trailing space, so SVIEW starts right at the
                    // view code. UPDATE's fixed-position Mid calls depend on this.
                    SVIEW  .UpdateValue ( SEARCH (  __context__ , "VIEW => ", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 288;
                    // SBLACK gets the text after "BLACK " up to "\r", which UPDATE compares
                    // against "enabled" and "disabled".
                    SBLACK  .UpdateValue ( SEARCH (  __context__ , "BLACK ", SDELIMITER, STEMP)  ) ; 
                    __context__.SourceCodeLine = 290;
                    // UPDATE runs only after all fields are parsed, because it reads SVIEW and
                    // SBLACK together.
                    UPDATE (  __context__  ) ; 
                    } 
                
                else 
                    {
                    __context__.SourceCodeLine = 292;
                    // Polls only while POLL is held high and the gate is open. The GET clears the
                    // gate, and the 500-tick wait (hundredths of a second, so five seconds) opens
                    // it again, limiting automatic polls to one per five seconds.
                    if ( Functions.TestForTrue ( Functions.BoolToInt( (Functions.TestForTrue(  (POLL  .Value) == 1  ) && Functions.TestForTrue(  (READYTOPOLL == 1)  )) )) ) 
                        {
                        __context__.SourceCodeLine = 294;
                        READYTOPOLL = 0 ; 
                        __context__.SourceCodeLine = 295;
                        MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1 , D2 ) ; 
                        __context__.SourceCodeLine = 296;
                        CreateWait ( "WAITTOPOLL" , 500 , WAITTOPOLL_Callback ) ;
                        }
                    
                    }
                
                __context__.SourceCodeLine = 300;
                // STEMP is emptied so that leftover text cannot leak into the parsing of the next
                // reply.
                Functions.ClearBuffer ( STEMP ) ; 
                
                
            }
            catch(Exception e) { ObjectCatchHandler(e); }
            finally { ObjectFinallyHandler( __SignalEventArg__ ); }
            return this;
            
        }
        
    /// <summary>
    /// When WAITTOPOLL expires, its callback drops the wait from the pending list and reopens the
    /// poll gate. Push handlers can bring this forward through RetimeWait.
    /// </summary>
    public void WAITTOPOLL_CallbackFn( object stateInfo )
    {
    
        try
        {
            Wait __localWait = (Wait)stateInfo;
            SplusExecutionContext __context__ = SplusThreadStartCode(__localWait);
            __localWait.RemoveFromList();
            
                
                __context__.SourceCodeLine = 297;
                READYTOPOLL = 1 ; 
            
        
        }
        catch(Exception e) { ObjectCatchHandler(e); }
        finally { ObjectFinallyHandler(); }
    }
    
/// <summary>
/// Push handlers of this shape retime WAITTOPOLL to zero and then send one fixed command; for
/// example, "&lt;S1&gt;", or "$S1$" when CONTROL is 1.
/// </summary>
object BASIC_SINGLE1_OnPush_1 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 303;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 303;
        MakeString ( TX__DOLLAR__ , "{0}S1{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the S2 command; for example, "&lt;S2&gt;".
/// </summary>
object BASIC_SINGLE2_OnPush_2 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 305;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 305;
        MakeString ( TX__DOLLAR__ , "{0}S2{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the SS command with no input digit; ADV_SIDEBYSIDE adds the digit.
/// </summary>
object BASIC_SIDEBYSIDE_OnPush_3 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 307;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 307;
        MakeString ( TX__DOLLAR__ , "{0}SS{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the BS command with no input digit; ADV_BIGANDSMALL adds the digit.
/// </summary>
object BASIC_BIGANDSMALL_OnPush_4 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 309;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 309;
        MakeString ( TX__DOLLAR__ , "{0}BS{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends "SW" inside the delimiters.
/// </summary>
object SWAP_OnPush_5 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 311;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 311;
        MakeString ( TX__DOLLAR__ , "{0}SW{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends "BLK". BLACK_FB changes only once a later report carries the BLACK field.
/// </summary>
object BLACK_OnPush_6 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 313;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 313;
        MakeString ( TX__DOLLAR__ , "{0}BLK{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends "SHW" inside the delimiters.
/// </summary>
object SHOW_OnPush_7 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 315;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 315;
        MakeString ( TX__DOLLAR__ , "{0}SHW{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// A manual poll sends GET right away, whatever the state of READYTOPOLL. Retiming WAITTOPOLL also
/// reopens the automatic poll gate.
/// </summary>
object POLL_OnPush_9 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 319;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 319;
        MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends "RST", then asks for status 1000 ticks (ten seconds) later through WAITTOGETAFTERREBOOT.
/// This handler does not retime WAITTOPOLL.
/// </summary>
object REBOOTDEVICE_OnPush_10 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 323;
        MakeString ( TX__DOLLAR__ , "{0}RST{1}", D1 , D2 ) ; 
        __context__.SourceCodeLine = 324;
        CreateWait ( "WAITTOGETAFTERREBOOT" , 1000 , WAITTOGETAFTERREBOOT_Callback ) ;
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends the follow-up GET once the reboot delay has passed.
/// </summary>
public void WAITTOGETAFTERREBOOT_CallbackFn( object stateInfo )
{


    try
    {
        Wait __localWait = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__localWait);
        __localWait.RemoveFromList();
        
            
            __context__.SourceCodeLine = 325;
            MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
}

/// <summary>
/// Starts a three-step chain: "RSTR" now, "RST" 400 ticks (four seconds) later, then GET 1000 ticks
/// after that. The GET goes out about 14 seconds after the push.
/// </summary>
object FACTORYDEFAULT_OnPush_11 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 330;
        MakeString ( TX__DOLLAR__ , "{0}RSTR{1}", D1 , D2 ) ; 
        __context__.SourceCodeLine = 331;
        CreateWait ( "WAITTOREBOOTAFTERFACTORYDEFAULT" , 400 , WAITTOREBOOTAFTERFACTORYDEFAULT_Callback ) ;
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Second step of the factory-default chain. It sends "RST" and arms the final GET wait.
/// </summary>
public void WAITTOREBOOTAFTERFACTORYDEFAULT_CallbackFn( object stateInfo )
{


    try
    {
        Wait __localWait = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__localWait);
        __localWait.RemoveFromList();
        
            
            __context__.SourceCodeLine = 333;
            MakeString ( TX__DOLLAR__ , "{0}RST{1}", D1 , D2 ) ; 
            __context__.SourceCodeLine = 334;
            CreateWait ( "WAITTOGETAFTERFACTORYDEFAULT" , 1000 , WAITTOGETAFTERFACTORYDEFAULT_Callback ) ;
            
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
}


/// <summary>
/// Last step of the factory-default chain. It asks for status so the feedback can refresh.
/// </summary>
public void WAITTOGETAFTERFACTORYDEFAULT_CallbackFn( object stateInfo )
{


    try
    {
        Wait __localWait = (Wait)stateInfo;
        SplusExecutionContext __context__ = SplusThreadStartCode(__localWait);
        __localWait.RemoveFromList();
        
            
            __context__.SourceCodeLine = 335;
            MakeString ( TX__DOLLAR__ , "{0}GET{1}", D1 , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
}
/// <summary>
/// Puts the stored position code between "PP" and the closing delimiter. With the default IPIP of 3
/// this sends "&lt;PPBR&gt;".
/// </summary>
object BASIC_PIP_OnPush_12 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 342;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 343;
        MakeString ( TX__DOLLAR__ , "{0}PP{1}{2}", D1 , SPIP[ IPIP ] , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// {1:d} writes ILEFT as a decimal digit; with the default of 1 this sends "&lt;SS1&gt;".
/// </summary>
object ADV_SIDEBYSIDE_OnPush_13 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 349;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 350;
        MakeString ( TX__DOLLAR__ , "{0}SS{1:d}{2}", D1 , ILEFT , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Same layout as ADV_SIDEBYSIDE with "BS"; for example, "&lt;BS2&gt;" after ADV_LEFT_INPUT is set
/// to 2.
/// </summary>
object ADV_BIGANDSMALL_OnPush_14 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 355;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 356;
        MakeString ( TX__DOLLAR__ , "{0}BS{1:d}{2}", D1 , ILEFT , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sends both the position code and the background digit. With IPIP 2 and IBKGND 2 it sends
/// "&lt;PPTL2&gt;".
/// </summary>
object ADV_PIP_OnPush_15 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 361;
        RetimeWait ( 0 , "WAITTOPOLL" ) ;
        __context__.SourceCodeLine = 362;
        MakeString ( TX__DOLLAR__ , "{0}PP{1}{2:d}{3}", D1 , SPIP[ IPIP ] , IBKGND , D2 ) ; 
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Accepts only 1–4, so IPIP always stays a filled SPIP index. A value of 0 or 5 is traced and
/// leaves the previous position in place.
/// </summary>
object PIP_LOCATION_OnChange_16 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 367;
        if ( Functions.TestForTrue ( Functions.BoolToInt( (Functions.TestForTrue(  (PIP_LOCATION  .UshortValue > 0)  ) && Functions.TestForTrue(  (PIP_LOCATION  .UshortValue <= 4)  )) ) ) ) 
            {
            __context__.SourceCodeLine = 369;
            IPIP = PIP_LOCATION  .UshortValue ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 373;
            Trace( "Error: PIP_location value should be between 1 and 4") ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Accepts only 1 or 2. Any other value is traced, and ILEFT keeps its previous value.
/// </summary>
object ADV_LEFT_INPUT_OnChange_17 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 379;
        if ( Functions.TestForTrue ( Functions.BoolToInt( (Functions.TestForTrue(  (ADV_LEFT_INPUT  .UshortValue > 0)  ) && Functions.TestForTrue(  (ADV_LEFT_INPUT  .UshortValue <= 2)  )) ) ) ) 
            {
            __context__.SourceCodeLine = 381;
            ILEFT = ADV_LEFT_INPUT  .UshortValue ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 385;
            Trace( "Error: ADV_Left_Input value should be 1 or 2") ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Accepts only 1 or 2. Any other value is traced, and IBKGND keeps its previous value.
/// </summary>
object ADV_BACKGROUND_INPUT_OnChange_18 ( Object __EventInfo__ )

    { 
    SignalEventArgs __SignalEventArg__ = (SignalEventArgs)__EventInfo__;
    try
    {
        SplusExecutionContext __context__ = SplusThreadStartCode(__SignalEventArg__);
        
        __context__.SourceCodeLine = 391;
        if ( Functions.TestForTrue ( Functions.BoolToInt( (Functions.TestForTrue(  (ADV_BACKGROUND_INPUT  .UshortValue > 0)  ) && Functions.TestForTrue(  (ADV_BACKGROUND_INPUT  .UshortValue <= 2)  )) ) ) ) 
            {
            __context__.SourceCodeLine = 393;
            IBKGND = ADV_BACKGROUND_INPUT  .UshortValue ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 397;
            Trace( "Error: ADV_Background_Input value should be 1 or 2") ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler( __SignalEventArg__ ); }
    return this;
    
}

/// <summary>
/// Sets the defaults that the push handlers depend on: the PIP position index, the input digits,
/// the SPIP codes, an open poll gate and the framing delimiters.
/// </summary>
public override object FunctionMain (  object __obj__ ) 
    { 
    try
    {
        SplusExecutionContext __context__ = SplusFunctionMainStartCode();
        
        __context__.SourceCodeLine = 403;
        IPIP = 3 ; 
        __context__.SourceCodeLine = 404;
        ILEFT = 1 ; 
        __context__.SourceCodeLine = 405;
        IBKGND = 1 ; 
        __context__.SourceCodeLine = 407;
        SPIP [1]  .UpdateValue ( "TR"  ) ; 
        __context__.SourceCodeLine = 408;
        SPIP [2]  .UpdateValue ( "TL"  ) ; 
        __context__.SourceCodeLine = 409;
        SPIP [3]  .UpdateValue ( "BR"  ) ; 
        __context__.SourceCodeLine = 410;
        SPIP [4]  .UpdateValue ( "BL"  ) ; 
        __context__.SourceCodeLine = 412;
        // The gate starts open, so the first non-report reply while POLL is high sends a GET
        // without delay.
        READYTOPOLL = 1 ; 
        __context__.SourceCodeLine = 414;
        // Chooses the framing once for the whole run. A later change to CONTROL would not affect
        // D1 and D2, because they are not set anywhere else.
        if ( Functions.TestForTrue ( Functions.BoolToInt (CONTROL  .Value == 1)) ) 
            {
            __context__.SourceCodeLine = 416;
            D1 .UpdateValue ( "$" ) ; 
            __context__.SourceCodeLine = 417;
            D2 .UpdateValue ( "$" ) ; 
            } 
        
        else 
            {
            __context__.SourceCodeLine = 421;
            D1 .UpdateValue ( "<" ) ; 
            __context__.SourceCodeLine = 422;
            D2 .UpdateValue ( ">" ) ; 
            }
        
        
    }
    catch(Exception e) { ObjectCatchHandler(e); }
    finally { ObjectFinallyHandler(); }
    return __obj__;
    }
    
    
    /// <summary>
    /// Creates every string, signal, wait delegate and handler binding before any event can fire.
    /// Each signal is built with its index constant and added to the matching list under that same
    /// key.
    /// </summary>
    public override void LogosSplusInitialize()
    {
        SocketInfo __socketinfo__ = new SocketInfo( 1, this );
        InitialParametersClass.ResolveHostName = __socketinfo__.ResolveHostName;
        _SplusNVRAM = new SplusNVRAM( this );
        
        // Capacities cap what each string can hold: one character per delimiter, 255 for a reply,
        // 2 for a position code, 10 for a view and 20 for the black state.
        D1  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, this );
        D2  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, this );
        STEMP  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 255, this );
        SPOS  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        SBLACK  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 20, this );
        SVIEW  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
        SDELIMITER  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 10, this );
        // All five slots are created, including the unused slot 0, so every SPIP index up to 4
        // refers to a real string.
        SPIP  = new CrestronString[ 5 ];
        for( uint i = 0; i < 5; i++ )
        {
            SPIP [i] = new CrestronString( CrestronStringEncoding.eEncodingASCII, 2, this );
        }
        
        
        BASIC_SINGLE1 = new DigitalInput( BASIC_SINGLE1__DigitalInput__, this );
        m_DigitalInputList.Add( BASIC_SINGLE1__DigitalInput__, BASIC_SINGLE1 );
        
        BASIC_SINGLE2 = new DigitalInput( BASIC_SINGLE2__DigitalInput__, this );
        m_DigitalInputList.Add( BASIC_SINGLE2__DigitalInput__, BASIC_SINGLE2 );
        
        BASIC_SIDEBYSIDE = new DigitalInput( BASIC_SIDEBYSIDE__DigitalInput__, this );
        m_DigitalInputList.Add( BASIC_SIDEBYSIDE__DigitalInput__, BASIC_SIDEBYSIDE );
        
        BASIC_BIGANDSMALL = new DigitalInput( BASIC_BIGANDSMALL__DigitalInput__, this );
        m_DigitalInputList.Add( BASIC_BIGANDSMALL__DigitalInput__, BASIC_BIGANDSMALL );
        
        BASIC_PIP = new DigitalInput( BASIC_PIP__DigitalInput__, this );
        m_DigitalInputList.Add( BASIC_PIP__DigitalInput__, BASIC_PIP );
        
        SWAP = new DigitalInput( SWAP__DigitalInput__, this );
        m_DigitalInputList.Add( SWAP__DigitalInput__, SWAP );
        
        BLACK = new DigitalInput( BLACK__DigitalInput__, this );
        m_DigitalInputList.Add( BLACK__DigitalInput__, BLACK );
        
        SHOW = new DigitalInput( SHOW__DigitalInput__, this );
        m_DigitalInputList.Add( SHOW__DigitalInput__, SHOW );
        
        SAVEASDEFAULT = new DigitalInput( SAVEASDEFAULT__DigitalInput__, this );
        m_DigitalInputList.Add( SAVEASDEFAULT__DigitalInput__, SAVEASDEFAULT );
        
        REBOOTDEVICE = new DigitalInput( REBOOTDEVICE__DigitalInput__, this );
        m_DigitalInputList.Add( REBOOTDEVICE__DigitalInput__, REBOOTDEVICE );
        
        FACTORYDEFAULT = new DigitalInput( FACTORYDEFAULT__DigitalInput__, this );
        m_DigitalInputList.Add( FACTORYDEFAULT__DigitalInput__, FACTORYDEFAULT );
        
        ADV_SIDEBYSIDE = new DigitalInput( ADV_SIDEBYSIDE__DigitalInput__, this );
        m_DigitalInputList.Add( ADV_SIDEBYSIDE__DigitalInput__, ADV_SIDEBYSIDE );
        
        ADV_BIGANDSMALL = new DigitalInput( ADV_BIGANDSMALL__DigitalInput__, this );
        m_DigitalInputList.Add( ADV_BIGANDSMALL__DigitalInput__, ADV_BIGANDSMALL );
        
        ADV_PIP = new DigitalInput( ADV_PIP__DigitalInput__, this );
        m_DigitalInputList.Add( ADV_PIP__DigitalInput__, ADV_PIP );
        
        POLL = new DigitalInput( POLL__DigitalInput__, this );
        m_DigitalInputList.Add( POLL__DigitalInput__, POLL );
        
        SINGLE1_FB = new DigitalOutput( SINGLE1_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SINGLE1_FB__DigitalOutput__, SINGLE1_FB );
        
        SINGLE2_FB = new DigitalOutput( SINGLE2_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SINGLE2_FB__DigitalOutput__, SINGLE2_FB );
        
        SIDEBYSIDE_FB = new DigitalOutput( SIDEBYSIDE_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( SIDEBYSIDE_FB__DigitalOutput__, SIDEBYSIDE_FB );
        
        BIGANDSMALL_FB = new DigitalOutput( BIGANDSMALL_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( BIGANDSMALL_FB__DigitalOutput__, BIGANDSMALL_FB );
        
        PIP_FB = new DigitalOutput( PIP_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( PIP_FB__DigitalOutput__, PIP_FB );
        
        BLACK_FB = new DigitalOutput( BLACK_FB__DigitalOutput__, this );
        m_DigitalOutputList.Add( BLACK_FB__DigitalOutput__, BLACK_FB );
        
        PIP_LOCATION = new AnalogInput( PIP_LOCATION__AnalogSerialInput__, this );
        m_AnalogInputList.Add( PIP_LOCATION__AnalogSerialInput__, PIP_LOCATION );
        
        ADV_LEFT_INPUT = new AnalogInput( ADV_LEFT_INPUT__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ADV_LEFT_INPUT__AnalogSerialInput__, ADV_LEFT_INPUT );
        
        ADV_BACKGROUND_INPUT = new AnalogInput( ADV_BACKGROUND_INPUT__AnalogSerialInput__, this );
        m_AnalogInputList.Add( ADV_BACKGROUND_INPUT__AnalogSerialInput__, ADV_BACKGROUND_INPUT );
        
        PIP_LOCATION_FB = new AnalogOutput( PIP_LOCATION_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( PIP_LOCATION_FB__AnalogSerialOutput__, PIP_LOCATION_FB );
        
        LEFT_INPUT_FB = new AnalogOutput( LEFT_INPUT_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( LEFT_INPUT_FB__AnalogSerialOutput__, LEFT_INPUT_FB );
        
        BACKGROUND_INPUT_FB = new AnalogOutput( BACKGROUND_INPUT_FB__AnalogSerialOutput__, this );
        m_AnalogOutputList.Add( BACKGROUND_INPUT_FB__AnalogSerialOutput__, BACKGROUND_INPUT_FB );
        
        FX3_FIRMWARE = new StringOutput( FX3_FIRMWARE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FX3_FIRMWARE__AnalogSerialOutput__, FX3_FIRMWARE );
        
        FPGA_FIRMWARE = new StringOutput( FPGA_FIRMWARE__AnalogSerialOutput__, this );
        m_StringOutputList.Add( FPGA_FIRMWARE__AnalogSerialOutput__, FPGA_FIRMWARE );
        
        EDID = new StringOutput( EDID__AnalogSerialOutput__, this );
        m_StringOutputList.Add( EDID__AnalogSerialOutput__, EDID );
        
        SOURCE1_RES = new StringOutput( SOURCE1_RES__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE1_RES__AnalogSerialOutput__, SOURCE1_RES );
        
        SOURCE2_RES = new StringOutput( SOURCE2_RES__AnalogSerialOutput__, this );
        m_StringOutputList.Add( SOURCE2_RES__AnalogSerialOutput__, SOURCE2_RES );
        
        TX__DOLLAR__ = new StringOutput( TX__DOLLAR____AnalogSerialOutput__, this );
        m_StringOutputList.Add( TX__DOLLAR____AnalogSerialOutput__, TX__DOLLAR__ );
        
        // The receive buffer can hold up to 65534 characters between events. The RX handler takes
        // one reply from it and clears the rest.
        RX__DOLLAR__ = new BufferInput( RX__DOLLAR____AnalogSerialInput__, 65534, this );
        m_StringInputList.Add( RX__DOLLAR____AnalogSerialInput__, RX__DOLLAR__ );
        
        CONTROL = new UShortParameter( CONTROL__Parameter__, this );
        m_ParameterList.Add( CONTROL__Parameter__, CONTROL );
        
        
        // The wait delegates must exist before any CreateWait call uses them, so they are built
        // here and not inside the handlers.
        WAITTOPOLL_Callback = new WaitFunction( WAITTOPOLL_CallbackFn );
        WAITTOGETAFTERREBOOT_Callback = new WaitFunction( WAITTOGETAFTERREBOOT_CallbackFn );
        WAITTOREBOOTAFTERFACTORYDEFAULT_Callback = new WaitFunction( WAITTOREBOOTAFTERFACTORYDEFAULT_CallbackFn );
        WAITTOGETAFTERFACTORYDEFAULT_Callback = new WaitFunction( WAITTOGETAFTERFACTORYDEFAULT_CallbackFn );
        
        
        // RX gets a serial-change handler. Every other input gets either a push handler or an
        // analog-change handler, and the handler names match the signals they are bound to.
        RX__DOLLAR__ .OnSerialChange.Add( new InputChangeHandlerWrapper( RX__DOLLAR___OnChange_0, false ) );
        
        BASIC_SINGLE1.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_SINGLE1_OnPush_1, false ) );
        BASIC_SINGLE2.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_SINGLE2_OnPush_2, false ) );
        BASIC_SIDEBYSIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_SIDEBYSIDE_OnPush_3, false ) );
        BASIC_BIGANDSMALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_BIGANDSMALL_OnPush_4, false ) );
        SWAP.OnDigitalPush.Add( new InputChangeHandlerWrapper( SWAP_OnPush_5, false ) );
        BLACK.OnDigitalPush.Add( new InputChangeHandlerWrapper( BLACK_OnPush_6, false ) );
        SHOW.OnDigitalPush.Add( new InputChangeHandlerWrapper( SHOW_OnPush_7, false ) );
        SAVEASDEFAULT.OnDigitalPush.Add( new InputChangeHandlerWrapper( SAVEASDEFAULT_OnPush_8, false ) );
        POLL.OnDigitalPush.Add( new InputChangeHandlerWrapper( POLL_OnPush_9, false ) );
        REBOOTDEVICE.OnDigitalPush.Add( new InputChangeHandlerWrapper( REBOOTDEVICE_OnPush_10, false ) );
        FACTORYDEFAULT.OnDigitalPush.Add( new InputChangeHandlerWrapper( FACTORYDEFAULT_OnPush_11, false ) );
        BASIC_PIP.OnDigitalPush.Add( new InputChangeHandlerWrapper( BASIC_PIP_OnPush_12, false ) );
        ADV_SIDEBYSIDE.OnDigitalPush.Add( new InputChangeHandlerWrapper( ADV_SIDEBYSIDE_OnPush_13, false ) );
        ADV_BIGANDSMALL.OnDigitalPush.Add( new InputChangeHandlerWrapper( ADV_BIGANDSMALL_OnPush_14, false ) );
        ADV_PIP.OnDigitalPush.Add( new InputChangeHandlerWrapper( ADV_PIP_OnPush_15, false ) );
        PIP_LOCATION.OnAnalogChange.Add( new InputChangeHandlerWrapper( PIP_LOCATION_OnChange_16, false ) );
        ADV_LEFT_INPUT.OnAnalogChange.Add( new InputChangeHandlerWrapper( ADV_LEFT_INPUT_OnChange_17, false ) );
        ADV_BACKGROUND_INPUT.OnAnalogChange.Add( new InputChangeHandlerWrapper( ADV_BACKGROUND_INPUT_OnChange_18, false ) );
        
        // The empty NVRAM structure is still registered and assigned to NVRAM.
        _SplusNVRAM.PopulateCustomAttributeList( true );
        
        NVRAM = _SplusNVRAM;
        
    }
    
    public override void LogosSimplSharpInitialize()
    {
        
        
    }
    
    public UserModuleClass_EVDAREL ( string InstanceName, string ReferenceID, CrestronStringEncoding nEncodingType ) : base( InstanceName, ReferenceID, nEncodingType ) {}
    
        public int IsNull (object obj)
        {
            // Returns 1 for a null reference and 0 otherwise.
            return (obj == null) ? 1 : 0;
        }
        
    
       /// <summary>
       /// These wrappers turn the boolean results of the base event into 1 or 0.
       /// </summary>
       public class __CEvent__ : CEvent
        {
            public __CEvent__() {}
            new public void Close() { base.Close(); }
            new public int Reset() { return base.Reset() ? 1 : 0; }
            new public int Set() { return base.Set() ? 1 : 0; }
            new public int Wait( int timeOutInMs ) { return base.Wait( timeOutInMs ) ? 1 : 0; }
        }
        
           /// <summary>
           /// Same pattern for the mutex: WaitForMutex returns 1 or 0 instead of a boolean.
           /// </summary>
           public class __CMutex__ : CMutex
        {
            public __CMutex__() {}
            new public void Close() { base.Close(); }
            new public void ReleaseMutex() { base.ReleaseMutex(); }
            new public int WaitForMutex() { return base.WaitForMutex() ? 1 : 0; }
        }
     }
}
