/*
 * Writes primitive values as JSON text to a TextWriter by hand: escaped strings, integer and
 * decimal digits taken from precomputed character tables, ISO 8601 style date and time text, and
 * ISO 8601 durations for TimeSpan. The digit helpers fill a char buffer from the right, with
 * offset naming the last character written, and callers then copy the filled slice to the output.
 * FormatDateTime picks a UTC, local-with-offset, unspecified or date-only layout by DateTimeKind
 * or by a one-letter format. The layout methods build char arrays of exact length and write each
 * in one call.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Foundation.Serialization.Json
{
    internal static partial class JsonPrimitiveSerializer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SerializeString(TextWriter output, string value) 
        {
            if(value == null)
            {
                output.Write("null");
                return;
            }

            output.Write("\"");

            for (int i = 0; i < value.Length; ++i)
            {
                switch (value[i])
                {
                case '\\':
                    output.Write("\\\\");
                    break;
                case '\"':
                    output.Write("\\\"");
                    break;
                case '/':
                    output.Write("\\/");
                    break;
                case '\b':
                    output.Write("\\b");
                    break;
                case '\f':
                    output.Write("\\f");
                    break;
                case '\n':
                    output.Write("\\n");
                    break;
                case '\r':
                    output.Write("\\r");
                    break;
                case '\t':
                    output.Write("\\t");
                    break;
                default:
                    if (value[i] < ' ')
                        output.Write("\\u" + ((int)value[i]).ToString("x4"));
                    else
                        output.Write(value[i]);
                    break;
                }
            }

            output.Write("\"");
        }
        /// <summary>
        /// Produces the same output as SerializeString by writing the quotes here and escaping the
        /// characters through the array overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SerializeSafeString(TextWriter output, string value)
        {
            if(value == null)
            {
                output.Write("null");
                return;
            }
            output.Write('"');
            SerializeSafeString(output, value.ToCharArray(), 0, value.Length);
            output.Write('"');
        }
        /// <summary>
        /// Escapes count characters starting at value[index] with the SerializeString rules and
        /// writes no quotes; the caller keeps index + count within the array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SerializeSafeString(TextWriter output, char[] value, int index, int count)
        {
            for(var i = 0; i < count; i++)
            {
                switch(value[index + i])
                {
                    case '\\':
                        output.Write("\\\\");
                        break;
                    case '\"' :
                        output.Write("\\\"");
                        break;
                    case '/':
                        output.Write("\\/");
                        break;
                    case '\b':
                        output.Write("\\b");
                        break;
                    case '\f':
                        output.Write("\\f");
                        break;
                    case '\n':
                        output.Write("\\n");
                        break;
                    case '\r':
                        output.Write("\\r");
                        break;
                    case '\t':
                        output.Write("\\t");
                        break;
                    default:
                        if (value[index + i] < ' ')
                            output.Write("\\u" + ((int)value[index + i]).ToString("x4"));
                        else
                            output.Write(value[index + i]);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes the sign, then the integer part through WriteDigits, then the fractional
        /// remainder through WriteFraction: -12.5 writes '-', then 12, then the fraction 0.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteDecimal(TextWriter output, decimal value, char[] buffer)
        {
            if (value < 0)
            {
                output.Write('-');
                value = -value;
            }

            // Magnitudes outside the long range skip the integer split and go whole to
            // WriteFraction, which scales them down first.
            if(value < (decimal)long.MinValue || value > (decimal)long.MaxValue)
            {
                WriteFraction(output, value, buffer);
                return;
            }

            long l = (long)Decimal.Truncate(value);

            WriteDigits(output, l, buffer);

            // After truncation the remainder lies in [0, 1), so WriteFraction writes nothing for
            // whole numbers such as 12.0.
            value = value - (decimal)l;

            WriteFraction(output, value, buffer);
        }
        /// <summary>
        /// Writes a decimal point and digits for a positive value, and nothing for zero. j counts
        /// how many of fifteen digit places remain. Large values are divided by ten until they fit
        /// in a long. The value is then multiplied by ten until it reaches zero, j reaches zero or
        /// rindex drops below zero. The rounded result is left-padded with zeros using the
        /// InlineDigitCount entry and followed by j zeros.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteFraction(TextWriter output, decimal value, char[] buffer)
        {
            if(value > 0.0M)
            {
                int j = 15;
                int rindex = DefaultSerializationConstructors.Constants.LargestDigit19 + 1;
                while (value > (decimal)long.MaxValue && j >= 0)
                {
                    value /= 10.0M;
                    j--;
                }

                // A positive decimal stays positive when multiplied by ten, so for fractional
                // input this loop ends through j or rindex rather than by reaching zero.
                do
                {                    
                    if (--rindex < 0)
                        break;

                    value *= 10.0M;

                    j--;
                }
                while (value > 0.0M && j > 0);

                output.Write('.');

                // decimal.Round with no mode rounds a midpoint to the even neighbour.
                long l = (long)decimal.Round(value);
                int length = DefaultSerializationConstructors.Constants.InlineDigitCount[l];

                for (int i = length; i < 15 - j; i++)
                    output.Write('0');
                WriteDigits(output, l, buffer);
            
                if(j > 0)
                {
                    for (int i = j; i > 0; i--)
                        output.Write('0');
                }
            }
        }
        /// <summary>
        /// Writes a long in base ten, with a leading minus for negatives. Values above 999,999,999
        /// are split: everything above the last nine digits is written recursively, and the last
        /// nine digits are written as exactly nine characters, so 1,000,000,005 writes 1 and then
        /// 000000005.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteDigits(TextWriter output, long value, char[] buffer)
        {
            // Write special case
            if (value == 0) { output.Write('0'); return; }

            // Write signedness
            var checker = (ulong)value;
            // Negating in ulong space keeps long.MinValue workable, because its magnitude
            // 9,223,372,036,854,775,808 does not fit in a long.
            if (value < 0) { output.Write('-'); checker = 0ul - checker; }

            if (checker > 999999999)
            {
                var digitCheck = checker / 1000000000u;
                WriteDigits(output, (long)digitCheck, buffer);

                checker -= digitCheck * 1000000000u;
                // Zero-filling first keeps the leading zeros of a short low part, since
                // WriteInlineDigits fills only the right-hand positions its value needs.
                for (int i = 0; i < 9; i++)
                    buffer[i] = '0';
                WriteInlineDigits(buffer, 8, checker, 9);
                for (int i = 0; i < 9; i++)
                    output.Write(buffer[i]);
                return;
            }

            // Compute resulting chars length
            int count = DefaultSerializationConstructors.Constants.InlineDigitCount[checker];

            // The digits end at index count - 1, so buffer[0..count) holds the number.
            WriteInlineDigits(buffer, count - 1, checker, count);
            for (int i = 0; i < count; i++)
                output.Write(buffer[i]);
        }
        /// <summary>
        /// Puts the DigitPair characters at indexes 2*value and 2*value+1 into buffer[offset-1] and
        /// buffer[offset]; every caller in this file passes a value below 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteTwoDigits(char[] buffer, int offset, int value)
        {
            int dBase = value * 2;

            buffer[offset-0] = DefaultSerializationConstructors.Constants.DigitPair[dBase+1];
            buffer[offset-1] = DefaultSerializationConstructors.Constants.DigitPair[dBase];
        }
        /// <summary>
        /// Writes a value of 0 to 9999 as four characters ending at offset: the low two digits at
        /// offset-1..offset and the high two at offset-3..offset-2, so 1234 puts 12 before 34.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteFourDigits(char[] buffer, int offset, int value)
        {
            WriteTwoDigits(buffer, offset, value % 100);
            WriteTwoDigits(buffer, offset - 2, value / 100);
        }
        /// <summary>
        /// Writes value right to left, ending at offset. It places four digits per step while value
        /// is at least 10000, then two per step while it is at least 100, then up to two DigitTable
        /// characters limited by count; i counts characters already placed. For 12345 with offset 4
        /// and count 5, the first loop places 2345 at 1..4 with i = 4, and the final step fills
        /// only index 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteInlineDigits(char[] buffer, int offset, ulong value, int count)
        {
            int i = 0;

            while(value >= 10000)
            {
                ulong next = value / 10000;
                
                WriteFourDigits(buffer, offset  - i, (int)(value - (10000 * next)));
                value = next;

                i += 4;
            }

            while(value >= 100)
            {
                ulong next = value / 100;

                WriteTwoDigits(buffer, offset - i, (int)(value - (100 * next)));
                value = next;

                i += 2;
            }

            // The count checks stop the final pair from writing left of the number's first
            // position.
            if(i < count)
                buffer[offset-i] = DefaultSerializationConstructors.Constants.DigitTable[value * 2 + 1];
            if(i + 1 < count)
                buffer[offset - i -1] = DefaultSerializationConstructors.Constants.DigitTable[value * 2];
        }

        /// <summary>
        /// With no format, the DateTimeKind decides: Utc gets the UTC layout with Z, Local gets
        /// date and time plus the current time zone's offset, and Unspecified gets date and time
        /// with no zone. Format letters are case-insensitive. R, U and O convert to UTC first; T
        /// keeps UTC values as they are and writes others with a local offset; Z, Y and D write the
        /// date only; any other letter throws ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FormatDateTime(TextWriter output, System.DateTime value, string format, char[] buffer)
        {
            if(string.IsNullOrEmpty(format))
            {  
                switch(value.Kind)
                {
                    case System.DateTimeKind.Utc:
                        FormatUtc(output, value, buffer);
                        return;
                    case System.DateTimeKind.Local:
                        // GetUtcOffset is evaluated for this particular value, so the suffix
                        // reflects daylight saving at that moment.
                        FormatLocal(output, value.Date, value.TimeOfDay, System.TimeZone.CurrentTimeZone.GetUtcOffset(value), buffer);
                        return;
                    default:
                        FormatUnspecified(output, value, buffer);
                        return;
                }

            }

            switch (format.ToUpper())
            {
                case "R":
                case "U":
                    // ToUniversalTime returns a Utc-kind value, so FormatUtc appends Z.
                    FormatUtc(output, value.ToUniversalTime(), buffer);
                    break;
                case "T":
                    if (value.Kind == System.DateTimeKind.Utc)
                    {
                        FormatUtc(output, value, buffer);
                        break;
                    }

                    FormatLocal(output, value.Date, value.TimeOfDay, System.TimeZone.CurrentTimeZone.GetUtcOffset(value), buffer);
                    break;
                case "O":
                    FormatUtc(output, value.ToUniversalTime(), buffer);
                    break;
                case "Z":
                case "Y":
                case "D":
                    FormatDateOnly(output, value, buffer);
                    break;
                default:
                    throw new System.ArgumentException("Unknown format pattern.", "format");
            }
        }
        /// <summary>
        /// Uses the value's own Offset instead of the machine time zone. With no format, or with T,
        /// it writes local date, time and offset. Z, Y and D write the UTC date, which can differ
        /// from the local date near midnight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FormatDateTime(TextWriter output, System.DateTimeOffset value, string format, char[] buffer)
        {           
            if (output == null) throw new System.ArgumentNullException("output");
            
            if(string.IsNullOrEmpty(format))
            {                
                FormatLocal(output, value.Date, value.TimeOfDay, value.Offset, buffer);
                return;                
            }

            switch (format.ToUpper())
            {
                case "R":
                case "U":
                    FormatUtc(output, value.UtcDateTime, buffer);
                    break;
                case "T":                    
                    FormatLocal(output, value.Date, value.TimeOfDay, value.Offset, buffer);
                    break;
                case "O":
                    FormatUtc(output, value.UtcDateTime, buffer);
                    break;
                case "Z":
                case "Y":
                case "D":
                    FormatDateOnly(output, value.UtcDateTime, buffer);
                    break;
                default:
                    throw new System.ArgumentException("Unknown format pattern.", "format");
            }
        }
        /// <summary>
        /// Builds YYYY-MM-DDThh:mm:ss, adding .SSS only when the millisecond part is non-zero and a
        /// trailing Z only when Kind is Utc; the array is sized to exactly 19, 20, 23 or 24
        /// characters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FormatUtc(TextWriter output, System.DateTime value, char[] buffer)
        {            
            /*          
                YYYY-MM-DDThh:mm:ssZ
                YYYY-MM-DDThh:mm:ss.SSSZ
            */
            var charCount = 19;
           
            if(value.Millisecond > 0)
                charCount += 4;

            if (value.Kind == System.DateTimeKind.Utc)
                charCount += 1;

            char[] datebuffer = new char[charCount];

            // Each field is written so its last character lands on the offset passed, leaving the
            // separator slots between fields free.
            WriteFourDigits(datebuffer, 3, value.Year);
            datebuffer[4] = '-';

            WriteTwoDigits(datebuffer, 6, value.Month);
            datebuffer[7] = '-';

            WriteTwoDigits(datebuffer, 9, value.Day);
            datebuffer[10] = 'T';

            WriteTwoDigits(datebuffer, 12, value.Hour);
            datebuffer[13] = ':';

            WriteTwoDigits(datebuffer, 15, value.Minute);
            datebuffer[16] = ':';

            WriteTwoDigits(datebuffer, 18, value.Second);

            if (value.Millisecond > 0)
            {
                datebuffer[19] = '.';
                // Milliseconds are split into a hundreds digit and a two-character remainder, so
                // 123 ms writes 1 at index 20 and 23 at 21..22.
                datebuffer[20] = (char)('0' + value.Millisecond / 100);
                WriteTwoDigits(datebuffer, 22, value.Millisecond % 100);
            }
            // Z takes the last slot, which is index 19 or 23 depending on milliseconds.
            if (value.Kind == System.DateTimeKind.Utc)
                datebuffer[charCount - 1] = 'Z';
            
            output.Write(datebuffer);
        }
        /// <summary>
        /// Writes date and time as FormatUtc does, never with Z, then a six-character +hh:mm or
        /// -hh:mm offset. tMinuteOffset packs the offset as hours * 100 + minutes: +05:30 becomes
        /// 530 and -03:30 becomes -330, and the absolute value is then split back into 03 and 30.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FormatLocal(TextWriter output, System.DateTime date, System.TimeSpan timeOfDay, System.TimeSpan timeZone, char[] buffer)
        {
            var charCount = 19;
            int tMinuteOffset = (timeZone.Hours * 100) + timeZone.Minutes;

            if (timeOfDay.Milliseconds > 0)
                charCount += 4;

            char[] datebuffer = new char[charCount];
            char[] tzbuffer = new char[6];

            {
                WriteFourDigits(datebuffer, 3, date.Year);
                datebuffer[4] = '-';

                WriteTwoDigits(datebuffer, 6, date.Month);
                datebuffer[7] = '-';

                WriteTwoDigits(datebuffer, 9, date.Day);
                datebuffer[10] = 'T';

                WriteTwoDigits(datebuffer, 12, timeOfDay.Hours);
                datebuffer[13] = ':';

                WriteTwoDigits(datebuffer, 15, timeOfDay.Minutes);
                datebuffer[16] = ':';

                WriteTwoDigits(datebuffer, 18, timeOfDay.Seconds);

                if (timeOfDay.Milliseconds > 0)
                {
                    datebuffer[19] = '.';
                    datebuffer[20] = (char)('0' + timeOfDay.Milliseconds / 100);
                    WriteTwoDigits(datebuffer, 22, timeOfDay.Milliseconds % 100);
                }
            }
            {
                var o = timeZone.Ticks;
                // The sign comes from Ticks. An offset of -00:30 has zero Hours but -30 Minutes,
                // gives tMinuteOffset -30, and is written as -00:30.
                if (o < 0)
                {
                    tzbuffer[0] = '-';
                    WriteTwoDigits(tzbuffer, 2, Math.Abs(tMinuteOffset) / 100);
                    WriteTwoDigits(tzbuffer, 5, Math.Abs(tMinuteOffset) % 100);
                }
                else
                {
                    tzbuffer[0] = '+';
                    WriteTwoDigits(tzbuffer, 2, tMinuteOffset / 100);
                    WriteTwoDigits(tzbuffer, 5, tMinuteOffset % 100);
                }
                // Index 3 holds the colon, between the hour pair at 1..2 and the minute pair at
                // 4..5.
                tzbuffer[3] = ':';
            }

            output.Write(datebuffer);
            output.Write(tzbuffer);
        }
        /// <summary>
        /// Writes the date, a T and the time with optional .SSS and no zone suffix; Unspecified
        /// values take this path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FormatUnspecified(TextWriter output, System.DateTime value, char[] buffer)
        {
            FormatDateOnly(output, value, buffer);
            output.Write('T');
            FormatTimeOnly(output, value.TimeOfDay, buffer);
        }
        /// <summary>
        /// Writes exactly ten characters from the value's calendar fields, with no time-zone
        /// conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FormatDateOnly(TextWriter output, System.DateTime value, char[] buffer)
        {
            /*
                YYYY-MM-DD
            */
            
            char[] datebuffer = new char[10];

            WriteFourDigits(datebuffer, 3, value.Year);
            datebuffer[4] = '-';

            WriteTwoDigits(datebuffer, 6, value.Month);
            datebuffer[7] = '-';

            WriteTwoDigits(datebuffer, 9, value.Day);

            output.Write(datebuffer);
        }
        /// <summary>
        /// Writes hh:mm:ss from the TimeSpan's Hours, Minutes and Seconds, so days are not
        /// included, and adds three millisecond digits when Milliseconds is non-zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FormatTimeOnly(TextWriter output, System.TimeSpan value, char[] buffer)
        {
            /*
                hh:mm:ss
                
                15:52:34.4291712 -> 15:52:34.429
            */
            
            char[] datebuffer = new char[value.Milliseconds > 0 ? 12 : 8];

            WriteTwoDigits(datebuffer, 1, value.Hours);
            datebuffer[2] = ':';

            WriteTwoDigits(datebuffer, 4, value.Minutes);
            datebuffer[5] = ':';

            WriteTwoDigits(datebuffer, 7, value.Seconds);
            
            // Only support Milliseconds
            if (datebuffer.Length > 8)
            {
                datebuffer[8] = '.';
                datebuffer[9] = (char)('0' + value.Milliseconds / 100);
                WriteTwoDigits(datebuffer, 11, value.Milliseconds % 100);
            }
            
            output.Write(datebuffer);
        }
        /// <summary>
        /// Writes an ISO 8601 duration: P, then nD for whole days, then T followed by nH, nM and
        /// seconds for the time part, with each unit omitted when zero. A negative span gets a
        /// leading minus and is written by its magnitude. Only the zero span yields P0D, and a span
        /// of exactly whole days stops after D with no T.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void FormatTimeSpan(TextWriter output, System.TimeSpan value, char[] buffer)
        {
            /*
                P0D 
            */
            if (value.Ticks == 0)
            {
                output.Write("P0D"); return;
            }
            if (value.Ticks < 0)
            {
                output.Write('-');
                value = value.Negate();
            }
            output.Write("P");
            int tDays = (int)(value.Ticks / DefaultSerializationConstructors.Constants.TicksPerDay);
            if (tDays != 0)
            {
                JsonPrimitiveSerializer.WriteDigits(output, tDays, buffer);
                output.Write('D');
                // Subtracting the days leaves only the time part, so the hour count below stays
                // under a day.
                value = value.Subtract(new TimeSpan(tDays, 0, 0, 0));
            }
            if(value.Ticks != 0)
            {
                output.Write('T');

                int tHours = (int)(value.Ticks / DefaultSerializationConstructors.Constants.TicksPerHour);
                if (tHours != 0)
                {
                    JsonPrimitiveSerializer.WriteDigits(output, tHours, buffer);
                    output.Write('H');
                    value = value.Subtract(new TimeSpan(tHours, 0, 0));
                }

                int tMinutes = (int)(value.Ticks / DefaultSerializationConstructors.Constants.TicksPerMinute);
                if (tMinutes != 0)
                {
                    JsonPrimitiveSerializer.WriteDigits(output, tMinutes, buffer);
                    output.Write('M');
                    value = value.Subtract(new TimeSpan(0, tMinutes, 0));
                }

                // Seconds are written only when ticks remain after hours and minutes, so exactly
                // two hours ends as PT2H.
                if(value.Ticks > 0)
                {
                    int tSeconds = (int)(value.Ticks / DefaultSerializationConstructors.Constants.TicksPerSecond);
                    JsonPrimitiveSerializer.WriteDigits(output, tSeconds, buffer);
                    if(value.Milliseconds > 0)
                    {
                        // Milliseconds go through WriteFraction as value / 1000, which writes the
                        // decimal point and fraction digits; ticks finer than a millisecond are
                        // not written.
                        JsonPrimitiveSerializer.WriteFraction(output, (decimal)value.Milliseconds / 1000, buffer);
                    }
                    output.Write('S');
                }
            }
        }
    }
}
