/*
 * Models Hitag-family transponder memory in memory. Hitag keeps eight hex page strings and derives
 * two values from them: a secret key string built from Page1 followed by the tail of Page2, and a
 * configuration byte taken from the first two hex digits of Page3. Both derived values raise their
 * change event only when a handler is subscribed and the value actually differs. HitagEeprom adds
 * a raw byte image that is patched by range copies and reports its old and new contents. Hitag3
 * and its segment, block and page classes are plain byte containers sized by their constructors.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZedFULL.Core.Enums;

namespace ZedFULL.Core.Models
{
    public class Hitag : Transponder
    {
        private byte _tmcfByte;
        private string _secretKey;
        private string _page1;
        private string _page2;
        private string _page3;

        public string Page0 { get; set; }
        public string Page1
        {
            get { return _page1; }
            set
            {
                _page1 = value;
                // The key becomes the new page followed by the existing key from its ninth
                // character on. With no key yet, the fixed tail 4F4E is used instead. Example: key
                // 4D494B524F4E and Page1 11223344 give 112233444F4E.
                if (SecretKey != null) SecretKeySet(_page1 + SecretKey.Substring(8));
                else SecretKeySet(_page1 + "4F4E");
            }
        }

        public string Page2
        {
            get { return _page2; }
            set
            {
                _page2 = value;
                // Keeps the key's first eight characters and appends the page from its fifth
                // character on, so key 112233444F4E with Page2 0000AABB gives 11223344AABB. A
                // value shorter than four characters throws out of the setter.
                if (SecretKey != null) SecretKey = SecretKey.Substring(0, 8) + value.Substring(4);
                else SecretKeySet("4D494B52" + _page2.Substring(4));
            }
        }

        public string Page3
        {
            get { return _page3; }
            set
            {
                _page3 = value;
                // Only the first two characters are parsed, as invariant hex, so 06000000 gives
                // 0x06. Non-hex digits or a shorter value throw here.
                TmcfByte = byte.Parse(value.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
        }

        public string SecretKey
        {
            get { return _secretKey; }
            private set
            {
                // The old key is read before the store so the event can report both values; the
                // store happens even with no subscriber.
                string oldKey = SecretKey;
                _secretKey = value;
                if (SecretChanged == null) return;
                if (oldKey == value) return;
                HitagSecretKeyChangedEventArgs args = new HitagSecretKeyChangedEventArgs(oldKey, value);
                SecretChanged(this, args);
            }
        }

        private byte TmcfByte
        {
            get { return _tmcfByte; }
            set
            {
                byte oldByte = TmcfByte;
                _tmcfByte = value;
                if (TmcfCHanged == null) return;
                if (oldByte == value) return;
                HitagTmcfChangedEventArgs args = new HitagTmcfChangedEventArgs(oldByte, value);
                TmcfCHanged(this, args);
            }
        }

        public string Page4 { get; set; }

        public string Page5 { get; set; }

        public string Page6 { get; set; }

        public string Page7 { get; set; }

        public EncryptMode EncryptMode { get; set; }
        public HitagTransponderModu TransponderModu { get; set; }
        public Enums.Transponder.DetayliOkumaTransponderTypes Type { get; set; }
        public event HitagSecretKeyChangedHandler SecretChanged;
        public event HitagTmcfChangedHandler TmcfCHanged;

        public Hitag()
        {
            Page0 = "00000000";
            // Page1 must come before Page2. Page1 seeds the key as 4D494B524F4E, and Page2 then
            // rewrites the tail with the same 4F4E. No handler can be attached yet, so no events
            // fire.
            Page1 = "4D494B52";
            Page2 = "00004F4E";
            Page3 = "06000000";
            Page4 = "00000000";
            Page5 = "00000000";
            Page6 = "00000000";
            Page7 = "00000000";

            EncryptMode = EncryptMode.Chipper;
            TransponderModu = HitagTransponderModu.Manchester;
        }

        public Hitag(string page0, string page1, string page2, string page3, string page4, string page5, string page6,
                     string page7)
        {
            Page0 = page0;
            Page1 = page1;
            Page2 = page2;
            Page3 = page3;
            Page4 = page4;
            Page5 = page5;
            Page6 = page6;
            Page7 = page7;

            // Recomputes the key from page1 and the four characters of page2 that start at its
            // fifth, so 11223344 and 0000AABB give 11223344AABB. Substring(4, 4) needs page2 to be
            // at least eight characters long.
            SecretKey = page1 + page2.Substring(4, 4);
            TmcfByte = byte.Parse(page3.Substring(0, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns success once the private setter completes. Anything thrown, including from a
        /// SecretChanged handler, leaves the initial failure result. The key format is not checked.
        /// </summary>
        public CoreResult SecretKeySet(string secretKey)
        {
            CoreResult result = new CoreResult { IsSuccess = false, Message = "Secret Set Unsuccess." };
            try
            {
                SecretKey = secretKey;
                result.IsSuccess = true;
                result.Message = "Secret Set Success";
            }
            catch (Exception)
            {
                return result;
            }
            // The key setter raises SecretChanged, once for each change.
            return result;
        }
    }
    public sealed class HitagEeprom : Hitag
    {

        public byte[] DataBytes { get; set; }

        public event HitagEepromDataChangedHandler EepromDataChanged;

        /// <summary>
        /// Starts with the 512-byte image that HitagEepromDataSet allows for.
        /// </summary>
        public HitagEeprom()
        {
            DataBytes = new byte[512];
        }

        public HitagEeprom(byte[] dataBytes)
        {
            DataBytes = dataBytes;
        }

        /// <summary>
        /// Copies count bytes from value at sFirst into DataBytes at dFirst. Example: value of
        /// length 10 with sFirst 4 leaves 6 bytes, so count 7 is rejected. The destination is not
        /// pre-checked; Array.Copy errors, negative offsets and a null value land in the catch as
        /// the result message.
        /// </summary>
        public CoreResult HitagEepromDataSet(byte[] value, int sFirst, int dFirst, int count)
        {
            CoreResult result = new CoreResult { IsSuccess = false, Message = "Eeprom Data Set Unsuccessful" };

            try
            {
                if (count > 512)
                {
                    result.Message = "Data Uzunluğu Uyuşmazlığı";
                    return result;
                }
                if (value.Length - sFirst < count)
                {
                    result.Message = "Data Uzunluğu Uyuşmazlığı";
                    return result;
                }
                // The snapshot precedes the copy so the event can carry the previous contents; the
                // new side is the live DataBytes array.
                byte[] oldBytes = (byte[])DataBytes.Clone();
                Array.Copy(value, sFirst, DataBytes, dFirst, count);
                result.Message = "Hitag Eeprom Datası Değiştirildi";
                result.IsSuccess = true;
                if (EepromDataChanged == null) return result;
                // Copying DataBytes onto itself raises no event.
                if (value == DataBytes) return result;

                var args = new HitagEepromChangedEventArgs(oldBytes, DataBytes);
                EepromDataChanged(this, args);
            }
            catch (Exception ex) { result.Message = ex.Message; }

            return result;
        }
    }
    
    public  class Hitag3: Transponder
    { 
      public byte[] Ide { get; set; }

      public byte[] Isk0 { get; set; }
      public byte[] Isk1 { get; set; }

      public byte[] Isk2 { get; set; }

      public byte[] Tmcf { get; set; }
      public byte[] User1 { get; set; }
      public byte[] User2 { get; set; }
      public byte[] User3 { get; set; }
      public byte[] User4 { get; set; }
      /// <summary>
      /// Six key bytes. Every 4-byte field is allocated by the constructor.
      /// </summary>
      public byte[] SecretKey { get; set; }
      public List<Xmacfg> Xmacfg { get; set; }
      public Hitag3EncryptMode EncryptMode { get; set; }
      public HitagTransponderModu TransponderModu { get; set; }

      public List<Hitag3Segment> Hitag3Segments { get; set; }


      public Hitag3()
      {
         Ide = new byte[4];
         Isk0 = new byte[4];
         Isk1= new byte[4];
         Isk2 = new byte[4];
         Tmcf = new byte[4];
         User1 = new byte[4];
         User2 = new byte[4];
         User3 = new byte[4];
         User4 = new byte[4];
         SecretKey = new byte[6];
         Hitag3Segments = new List<Hitag3Segment>();
      }

    }

   public class Hitag3Segment
   {
      public List<Hitag3Blok> Bloks { get; set; }
      public Xmacfg Xmacfg { get; set; }


      public Hitag3Segment(Xmacfg xmacfg, byte segment)
      {
         this.Xmacfg = xmacfg;
         this.Bloks = new List<Hitag3Blok>();

      }
   }
   public class Hitag3Blok
   {
       public Hitag3Page[] BlokPages { get; set; }

       public Hitag3Blok()
       {
           // Each block gets eight pages, each with a 4-byte buffer, so a block spans 32 bytes and
           // no entry is null.
           BlokPages=new Hitag3Page[8];
           for (int i = 0; i < BlokPages.Length; i++)
           {
               BlokPages[i] = new Hitag3Page();
           }
       }
   }

   public class Hitag3Page
   {
      public byte[] PageBytes { get; set; }

      public Hitag3Page()
      {
         PageBytes = new byte[4];
      }
   }

}
