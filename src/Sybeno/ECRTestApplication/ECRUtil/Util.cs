/*
 * Static helpers that turn numeric codes from the payment library and protocol into display text,
 * and turn transaction-type names back into codes. The amount helpers strip the pound sign,
 * commas, dots and non-breaking spaces so they can work in whole minor units. FormatAmount drives
 * a TextBox from keystrokes: it reads the current text through GetNumericAmountValue and rewrites
 * it on every key. TLVFieldUnpack calls ParseHeader to check a size-and-version header, then
 * copies out the tag, the length and the payload that follow it. No member keeps state between
 * calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ECRUtilATLLib;
using System.Threading;

namespace Sybeno.ECRTestApplication.ECRUtil
{
    class Util
    {
        /// <summary>
        /// Byte layout of the frame read by TLVFieldUnpack: a 4-byte message size, then a 2-byte
        /// version, making a 6-byte header. A 4-byte tag and a 4-byte length follow, and
        /// PROTOCOL_BEGIN_DATA_TLV puts the tag at offset 8.
        /// </summary>
        static byte PROTOCOL_MESSAGE_SIZE = sizeof(int);
        static byte PROTOCOL_VERSION_SIZE = sizeof(short);
        static byte PROTOCOL_TLV_TAG_SIZE = sizeof(int);
        static byte PROTOCOL_TLV_LENGTH_SIZE = sizeof(int);
        static byte PROTOCOL_HEADER_SIZE = sizeof(int) + sizeof(short);
        static byte PROTOCOL_BEGIN_DATA_TLV = sizeof(int) + sizeof(int);

        /// <summary>
        /// DO_PRINTREQUEST_TAG is compared with the Int16 read at offset 6, and PROTOCOL_VERSION is
        /// the highest header version that ParseHeader accepts.
        /// </summary>
        static short DO_PRINTREQUEST_TAG = 0x2100;
        static int PROTOCOL_VERSION = 0x200;
        
        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private Util()
        {
        }
        /// <summary>
        /// Calls Abort only when the thread exists and is still running. Any exception from Abort
        /// is written to the console and is not passed to the caller.
        /// </summary>
        public static void KillThread(Thread CurrentThread)
        {
            if (CurrentThread != null)
            {
                if (CurrentThread.IsAlive)
                {
                    try
                    {
                        CurrentThread.Abort();
                    }
                    catch (Exception Ex)
                    {
                        Console.WriteLine(Ex.StackTrace);
                    }                    
                }
            }
            CurrentThread = null;
        }
        /// <summary>
        /// Casts the raw short to the library's DiagRequestResult enum and returns fixed text. Any
        /// value with no case here gives "Unknown".
        /// </summary>
        public static string GetDiagRequestString(short DiagRequest)
        {
            switch ((DiagRequestResult)DiagRequest)
            {
                case DiagRequestResult.DIAG_REQUEST_RESULT_OK:
                    return "OK";

                case DiagRequestResult.DIAG_REQUEST_RESULT_UNABLE_TO_CONNECT:
                    return "Unable To Connect";

                case DiagRequestResult.DIAG_REQUEST_RESULT_UNABLE_TO_SEND_REQUEST:
                    return "Unable To Send Request";

                case DiagRequestResult.DIAG_REQUEST_RESULT_BAD_REQUEST_FORMAT:
                    return "Bad Request Format";

                case DiagRequestResult.DIAG_REQUEST_RESULT_BAD_REQUEST_SIZE:
                    return "Bad Request Size";

                case DiagRequestResult.DIAG_REQUEST_RESULT_RECEPTION_TIMEOUT:
                    return "Reception Timeout";

                case DiagRequestResult.DIAG_REQUEST_RESULT_RECEPTION_ERROR:
                    return "Reception Error";

                case DiagRequestResult.DIAG_REQUEST_RESULT_BAD_RESPONSE_FORMAT:
                    return "Bad Response Format";

                case DiagRequestResult.DIAG_REQUEST_RESULT_BAD_RESPONSE_SIZE:
                    return "Bad Response Size";

                case DiagRequestResult.DIAG_REQUEST_RESULT_PED_NOT_AUTHENTICATED:
                    return "PED Not Authenticated";

                case DiagRequestResult.DIAG_REQUEST_RESULT_NO_RECEIVED_DATA:
                    return "No Received Data";

                case DiagRequestResult.DIAG_REQUEST_RESULT_FAILURE_TO_START_SERVER:
                    return "Failure To Start Server";

                case DiagRequestResult.DIAG_REQUEST_RESULT_SERVER_ALREADY_STARTED:
                    return "Server Already Started";

                case DiagRequestResult.DIAG_REQUEST_RESULT_FAILURE_TO_STOP_SERVER:
                    return "Failure to Stop Server";

                case DiagRequestResult.DIAG_REQUEST_RESULT_SERVER_ALREADY_STOPPED:
                    return "Server Already Stopped";

                case DiagRequestResult.DIAG_REQUEST_RESULT_ERROR_WINSOCK_LIBRARY:
                    return "Error Winsock Library";

                case DiagRequestResult.DIAG_REQUEST_RESULT_ERROR_SOCKET_CREATION:
                    return "Error Socket Creation";

                case DiagRequestResult.DIAG_REQUEST_RESULT_ERROR_BINDING_SOCKET:
                    return "Error Binding Socket";

                case DiagRequestResult.DIAG_REQUEST_RESULT_ERROR_LISTENING_SOCKET:
                    return "Error Listening Socket";

                case DiagRequestResult.DIAG_REQUEST_RESULT_ERROR_ACCEPT_CONNECTION:
                    return "Error To Accept Connection";

                case DiagRequestResult.DIAG_REQUEST_RESULT_EVENT_SERVER_IS_DOWN:
                    return "Event Server Is Down";

                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Maps codes 0 to 15 to names. GetTransactionTypeNum below holds the same table the other
        /// way round, so every name here maps back to the same number; other codes give "Unknown".
        /// </summary>
        public static string GetTransactionTypeString(short TransactionTypeNum)
        {
            switch (TransactionTypeNum)
            {
                case 0:
                    return "SALE";

                case 1:
                    return "REFUND";

                case 2:
                    return "VOID";

                case 3:
                    return "DUPLICATA";

                case 4:
                    return "CASH ADVANCE";

                case 5:
                    return "PWCB";

                case 6:
                    return "PRE-AUTH";

                case 7:
                    return "COMPLETION";

                case 8:
                    return "VERIFY ACCOUNT";

                case 9:
                    return "REVERSAL";

                case 10:
                    return "FORCE";

                case 11:
                    return "MOTO SALE";

                case 12:
                    return "MOTO REFUND";

                case 13:
                    return "PRE-AUTH REVERSAL";

                case 14:
                    return "CANCEL";

                case 15:
                    return "PRE-AUTH INCREMENT";


                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Upper-cases the input first, so "sale" and "Sale" both give 0. Unmatched text gives -1,
        /// and a null argument throws from ToUpper before the switch is reached.
        /// </summary>
        public static short GetTransactionTypeNum(string TransactionTypeString)
        {
            switch (TransactionTypeString.ToUpper())
            {
                case "SALE":
                    return 0;

                case "REFUND":
                    return 1;

                case "VOID":
                    return 2;

                case "DUPLICATA":
                    return 3;

                case "CASH ADVANCE":
                    return 4;

                case "PWCB":
                    return 5;

                case "PRE-AUTH":
                    return 6;

                case "COMPLETION":
                    return 7;

                case "VERIFY ACCOUNT":
                    return 8;

                case "REVERSAL":
                    return 9;

                case "FORCE":
                    return 10;

                case "MOTO SALE":
                    return 11;

                case "MOTO REFUND":
                    return 12;

                case "PRE-AUTH REVERSAL":
                    return 13;

                case "CANCEL":
                    return 14;

                case "PRE-AUTH INCREMENT":
                    return 15;

                default:
                    return -1;
            }
        }
        /// <summary>
        /// String overload of the entry-method table. It matches exact text only, so "01" or " 1"
        /// gives "Unknown", while the short overload maps 1 to "Keyed"; both tables must be changed
        /// together.
        /// </summary>
        public static string GetEntryMethodString(string EntryMethod)
        {
            switch (EntryMethod)
            {
                case "0":
                    return "None";

                case "1":
                    return "Keyed";

                case "2":
                    return "Swiped";

                case "3":
                    return "Inserted";

                case "4":
                    return "Waved";

                case "5":
                    return "Keyed Not Present";

                case "6":
                    return "Swiped Fallback";

                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Maps track-read statuses 0 to 9 to labels. Any other value gives "UNKNOWN" in capitals,
        /// unlike the other mappers.
        /// </summary>
        public static string GetReadTrackStatusString(short ReadTrackStatus)
        {
            switch (ReadTrackStatus)
            {
                case 0:
                    return "ISO OK";

                case 1:
                    return "DEF SEP";

                case 2:
                    return "DEF_PAR";

                case 3:
                    return "DEF LRC";

                case 4:
                    return "DEF LUH";

                case 5:
                    return "DEF NUM";

                case 6:
                    return "EMPTY DATA";

                case 7:
                    return "USER CANCELLED";

                case 8:
                    return "NO ISO TRACK";

                case 9:
                    return "NOT ALLOWED";

                default:
                    return "UNKNOWN";
            }
        }
        /// <summary>
        /// Maps transaction statuses 0 to 14 to labels; any other value gives "Unknown".
        /// </summary>
        public static string GetTransactionStatusString(short TransctionStatus)
        {
            switch (TransctionStatus)
            {
                case 0:
                    return "Authorised";

                case 1:
                    return "Not Authorised";

                case 2:
                    return "Not Processed";

                case 3:
                    return "Unable To Authorise";

                case 4:
                    return "Unable To Process";

                case 5:
                    return "Unable To Connect";

                case 6:
                    return "Void";

                case 7:
                    return "Cancelled";

                case 8:
                    return "Invalid Password";

                case 9:
                    return "Amount Exceed Max";

                case 10:
                    return "Connection Failure";

                case 11:
                    return "Timeout Reached";

                case 12:
                    return "Invoice Not Found";

                case 13:
                    return "CashBack Exceed Maximum Limit";

                case 14:
                    return "CashBack Not Allowed";

                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Same table as the string overload, keyed by number.
        /// </summary>
        public static string GetEntryMethodString(short EntryMethod)
        {
            switch (EntryMethod)
            {
                case 0:
                    return "None";

                case 1:
                    return "Keyed";

                case 2:
                    return "Swiped";

                case 3:
                    return "Inserted";

                case 4:
                    return "Waved";

                case 5:
                    return "Keyed Not Present";

                case 6:
                    return "Swiped Fallback";

                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// Returns 0 when the text is acceptable, and -1 after showing an error box. Once the pound
        /// sign, commas, dots and non-breaking spaces are stripped, the rest must parse as an int.
        /// So "£1,234.56" becomes "123456" and passes, "12a" fails, and text that strips to nothing
        /// counts as valid. A digit string above int.MaxValue overflows and also ends in the catch.
        /// </summary>
        public static int IsValidAmount(string StringAmount)
        {
            //Remove the the sterling sign
            StringAmount = StringAmount.Replace("£", "");
            //Remove the thousands separator
            StringAmount = StringAmount.Replace(",", "");
            //Remove the decimal separator
            StringAmount = StringAmount.Replace(".", "");
            StringAmount = StringAmount.Replace("\u00A0", "");
            if (StringAmount == "")
            {
                return 0;
            }
            try
            {
                int.Parse(StringAmount);
                return 0;
            }
            catch
            {
                MessageBox.Show("Invalid amount format\nPlease re-enter a valid amount", "Notification", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return -1;
            }
        }
        /// <summary>
        /// Gives the amount in minor units as a double, because the dot is removed, not parsed:
        /// "£12.34" gives 1234 and "£0.05" gives 5. The result relies on two digits after the dot,
        /// so "12.3" gives 123. Empty text gives 0, and unparseable text gives 0 after an error
        /// box. FormatAmount divides the result by 100 to get pounds back.
        /// </summary>
        public static double GetNumericAmountValue(string StringAmount)
        {
            //Remove the the sterling sign
            StringAmount = StringAmount.Replace("£", "");
            //Remove the thousands separator
            StringAmount = StringAmount.Replace(",", "");
            //Remove the decimal separator
            StringAmount = StringAmount.Replace(".", "");
            StringAmount = StringAmount.Replace("\u00A0", "");
            double DoubleAmount = 0;
            try
            {
                if (StringAmount == "")
                {
                    DoubleAmount = 0;
                }
                else
                {
                    DoubleAmount = double.Parse(StringAmount);
                }
            }
            catch
            {
                DoubleAmount = 0;
                MessageBox.Show("Invalid amount format\nPlease re-enter a valid amount", "Notification", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return DoubleAmount;
        }
        /// <summary>
        /// Adds PaddingChar at the front until the string reaches SizeOfBuffer characters, so "42",
        /// '0', 5 gives "00042". A string already that long or longer comes back unchanged, because
        /// the loop count is zero or negative.
        /// </summary>
        public static string LeftPaddingSting(string Buffer, char PaddingChar, int SizeOfBuffer)
        {
            int BufferSize = Buffer.Length;
            for (int Index = 0; Index < (SizeOfBuffer - BufferSize); ++Index)
                Buffer = Buffer.Insert(0, PaddingChar.ToString());
            return Buffer;
        }
        /// <summary>
        /// Works like LeftPaddingSting but adds at the end, so "AB", ' ', 4 gives "AB  ".
        /// </summary>
        public static string RightPaddingSting(string Buffer, char PaddingChar, int SizeOfBuffer)
        {
            int BufferSize = Buffer.Length;
            for (int Index = 0; Index < (SizeOfBuffer - BufferSize); ++Index)
                Buffer = Buffer.Insert(Buffer.Length, PaddingChar.ToString());
            return Buffer;
        }
        /// <summary>
        /// Parses the numeric currency code and returns its three-letter code. Text that
        /// short.Parse rejects returns "", with the message written to the console. A number with
        /// no case comes back as its own digits, so "0999" gives "999", since parsing drops the
        /// leading zero.
        /// </summary>
        public static string GetCurrencySymbol(string CurrencyNum)
        {
            short CurrencyNumShort;
            try
            {
                CurrencyNumShort = short.Parse(CurrencyNum);
            }
            catch (Exception Ex)
            {
                Console.WriteLine(Ex.Message);
                return "";
            }
            
            switch (CurrencyNumShort)
            {
                case 36:
                    return "AUD";

                case 124:
                    return "CAD";

                case 156:
                    return "CNY";

                case 203:
                    return "CZK";

                case 208:
                    return "DKK";

                case 344:
                    return "HKD";

                case 348:
                    return "HUF";

                case 376:
                    return "ILS";

                case 392:
                    return "JPY";

                case 410:
                    return "KRW";

                case 554:
                    return "NZD";

                case 578:
                    return "NOK";

                case 643:
                    return "RUB";

                case 682:
                    return "SAR";

                case 702:
                    return "SGD";

                case 710:
                    return "ZAR";

                case 752:
                    return "SEK";

                case 756:
                    return "CHF";

                case 784:
                    return "AED";

                case 826:
                    return "GBP";

                case 840:
                    return "USD";

                case 949:
                    return "TRY";

                case 978:
                    return "EUR";

                case 985:
                    return "PLN";

                default:
                    return CurrencyNumShort.ToString();
            }
        }
        /// <summary>
        /// 0 gives "False", 1 gives "True" and any other value gives "Unknown".
        /// </summary>
        public static string GetBoolString(short BoolValue)
        {
            switch (BoolValue)
            {
                case 0:
                    return "False";

                case 1:
                    return "True";

                default:
                    return "Unknown";
            }
        }
        /// <summary>
        /// KeyPress handler body that rebuilds the whole TextBox text on each key and sets Handled,
        /// so the TextBox never inserts the key itself. The current text is read back as minor
        /// units, edited as a digit string, divided by 100 and formatted. Example: "£1.23" reads as
        /// 123, and the key '4' makes "1234", then 12.34 and "£12.34"; backspace instead makes "12"
        /// and "£0.12". Keys other than digits and backspace only reformat the current value.
        /// </summary>
        public static void FormatAmount(TextBox TB, KeyPressEventArgs e)
        {
            //For backspace delete a digit from the amount
            short BackspaceAscii = (short)Keys.Back;
            // The length is checked before a digit is appended, so at most 8 digits are kept and
            // the largest amount is £999,999.99.
            short MaxNumberOfDigit = 8;

            //Calculate the amount without any international conventions.
            string NoConventionsAmount = GetNumericAmountValue(TB.Text).ToString();
            //Initialise to Cultur info
            System.Globalization.CultureInfo cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;
            //Hanmdle the case when the first digit is 0
            if (e.KeyChar == '0' && TB.TextLength == 0)
            {
                // A leading zero in an empty box shows "£0.00" at once. After that the text reads
                // back as "0", so typing 5 makes "05", then 0.05 and "£0.05".
                TB.Text = "£0.00";
                e.Handled = true;
                return;
            }
            else if (e.KeyChar == BackspaceAscii && NoConventionsAmount.Length > 0 && NoConventionsAmount != "0")
            {
                //Delete a digit
                NoConventionsAmount = NoConventionsAmount.Substring(0, NoConventionsAmount.Length - 1);
            }

            // A digit past the 8-digit limit is dropped, but the text is still rewritten and the
            // key is still swallowed.
            if (Char.IsNumber(e.KeyChar) && NoConventionsAmount.Length < MaxNumberOfDigit)
            {
                //Concatenate the new digit to the amout ignoring international conventions.
                NoConventionsAmount += e.KeyChar.ToString(cultureInfo);
            }

            //Initialise to Cultur info
            cultureInfo = System.Globalization.CultureInfo.CurrentUICulture;

            // Dividing by 100 turns minor units back into pounds for the two-decimal format, so
            // 1234 becomes 12.34.
            double DecimalAmount = GetNumericAmountValue(NoConventionsAmount) / 100;

            //Format the amout according to international conventions, currency and separators.
            TB.Text = DecimalAmount.ToString("N2", System.Globalization.CultureInfo.InvariantCulture);

            // N2 adds no pound sign, so one is added here; the invariant culture above always gives
            // comma groups and a dot before the pence.
            if (TB.Text.Contains("£") == false)
            {
                TB.Text = '£' + TB.Text;
            }
            //Set the cursor position at the end of the amout
            TB.SelectionStart = TB.Text.Length + 1;
            //To prevent any further processing of this keystroke.
            e.Handled = true;
        }

        /// <summary>
        /// Reads the first 4 bytes of Data as the Int32 message size and the next 2 bytes as the
        /// Int16 version, in BitConverter's host byte order. Returns the size, or -1 when the
        /// version is above PROTOCOL_VERSION. Data must hold at least 6 bytes, which TLVFieldUnpack
        /// checks before calling this.
        /// </summary>
        private static int ParseHeader(byte[] Data)
        {
            byte[] Message = new byte[PROTOCOL_MESSAGE_SIZE];
            byte[] Version = new byte[PROTOCOL_VERSION_SIZE];
            int BufferIndex = 0;
            Array.Copy(Data, Message, PROTOCOL_MESSAGE_SIZE);
            BufferIndex += PROTOCOL_MESSAGE_SIZE;
            Array.Copy(Data, BufferIndex, Version, 0, PROTOCOL_VERSION_SIZE);
            if (BitConverter.ToInt16(Version, 0) > PROTOCOL_VERSION)
            {
                return -1;
            }
            return BitConverter.ToInt32(Message, 0);
        }
        /// <summary>
        /// Unpacks one frame from the first avail bytes of sourceBuf, which must hold at least that
        /// many. A frame is accepted only if its version is supported, avail equals 8 plus the
        /// header size, the Int16 at offset 6 equals DO_PRINTREQUEST_TAG and the header size is at
        /// least 8. Then the 4 bytes at offset 8 go into Tag and the 4 at offset 12 go into Length,
        /// which must each be at least 4 long. If any check fails, the returned avail-byte array
        /// stays all zero.
        /// </summary>
        public static byte[] TLVFieldUnpack(byte[] sourceBuf, int avail, ref byte[] Tag, ref byte[] Length)
        {
            short TagRequest;
            int BufferIndex;
            int Result = 0;
            byte[] DestBuf = new byte[avail];
            if (avail >= PROTOCOL_HEADER_SIZE)
            {
                Result = ParseHeader(sourceBuf);
                // Example: a header size of 20 requires avail to be exactly 28, and a single extra
                // or missing byte rejects the frame.
                if (avail == PROTOCOL_BEGIN_DATA_TLV + Result)
                {
                    TagRequest = BitConverter.ToInt16(sourceBuf, PROTOCOL_HEADER_SIZE); 
                    if (TagRequest == DO_PRINTREQUEST_TAG)
                    {
                        if (Result >= (PROTOCOL_TLV_TAG_SIZE + PROTOCOL_TLV_LENGTH_SIZE))
                        {
                            BufferIndex = PROTOCOL_BEGIN_DATA_TLV;
                            int TLVSize = Result;
                            if (TLVSize >= PROTOCOL_TLV_TAG_SIZE + PROTOCOL_TLV_LENGTH_SIZE)
                            {
                                Array.Copy(sourceBuf, BufferIndex, Tag, 0, PROTOCOL_TLV_TAG_SIZE);
                                BufferIndex += PROTOCOL_TLV_TAG_SIZE;
                                Array.Copy(sourceBuf, BufferIndex, Length, 0, PROTOCOL_TLV_LENGTH_SIZE);
                                BufferIndex += PROTOCOL_TLV_LENGTH_SIZE;

                                TLVSize -= PROTOCOL_TLV_TAG_SIZE;
                                TLVSize -= PROTOCOL_TLV_LENGTH_SIZE;

                                // If the Length field is not zero, every byte from offset 16 up to
                                // avail is copied to the start of the result. For avail 28, bytes
                                // 16 to 27 fill positions 0 to 11 and the rest stay zero. The copy
                                // count comes from avail, not from the value in Length, and a zero
                                // Length leaves the result all zero.
                                if (BitConverter.ToInt32(Length, 0) != 0)
                                {
                                    Array.Copy(sourceBuf, BufferIndex, DestBuf, 0, avail - BufferIndex);
                                }
                            }
                        }
                    }
                }
            }
            return DestBuf;
        }
    }
}
