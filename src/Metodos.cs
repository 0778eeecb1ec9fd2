/*
 * Spells a numeric amount in Spanish words, followed by a currency word and a cents fraction, and
 * provides the parsing, formatting and substring helpers that the spelling relies on. LetrasNumero
 * pads the amount to nine integer digits plus FormatoDoble's two-decimal tail. It then reads
 * single digits back with Left, Right and Val and appends one phrase per position, from hundreds
 * of millions down to units. The Is* checks report whether text parses as a type by attempting the
 * parse and catching the failure. Left, Right, Val and DateFormat show a message box instead of
 * throwing on input that does not fit, and return an empty string, zero or the original text.
 */
using System;
using System.Windows.Forms;

namespace TeldaLor
{
    /// <summary>
    /// Holds no fields, so each helper depends only on its arguments and, for the parse and format
    /// calls, on the current culture.
    /// </summary>
    public class Metodos
    {

        /// <summary>
        /// Reads fixed character positions of the padded string n1: characters 1 to 3 are the
        /// millions group, 4 to 6 the thousands, 7 to 9 the hundreds, tens and units, and the last
        /// two are the cents. Right(Left(n1, k), 1) picks the k-th character and Right(Left(n1, k),
        /// 2) the pair ending at k. Each section appends to Cant, and a later section depends on
        /// whether an earlier one already wrote the group word, so the sections must stay in this
        /// order. x_moneda is compared case-sensitively: "USD" and "EUR" select dollars or euros,
        /// and anything else, null included, selects pesos.
        /// </summary>
        public static string LetrasNumero(string x_numero, string x_moneda)
        {
            // Cant collects the output. n1 first holds only the integer digits, used to size the
            // padding, and is then replaced by the padded amount that every section reads.
            string Cant, n1;
            // ent1 is the digit being spelled; ent2 is the next digit when a tens digit of 1 or 2
            // is spelled together with it as one word.
            long ent1, ent2;

            double pReal = Convert.ToDouble(x_numero);

            // This is only used to count integer digits for the padding, so the value rounded to two
            // decimals, as FormatoDoble writes it, is what sets the width.
            n1 = Convert.ToInt64(Math.Truncate(Convert.ToDouble(FormatoDoble(x_numero)))).ToString();

            // Left-pads with zeros so the integer part is exactly nine characters. Example
            // "1234.5": FormatoDoble gives "1234.50" and the integer digits are "1234", so five
            // zeros are added and n1 becomes "000001234.50". With ten or more integer digits the
            // loop runs zero times and the fixed positions below no longer match the groups, so
            // amounts must stay under one thousand million.
            string pent = "";
            for (int i = 0; i < 9 - n1.Length; i++)
                pent += "0";
            // Only the first nine characters and the last two are ever read, so the separator
            // FormatoDoble writes for the current culture, period or comma, makes no difference.
            n1 = pent + FormatoDoble(x_numero);
            // Every result starts with this prefix, zero amounts included.
            Cant = "SON: ";
            // Hundreds of millions. When characters 2 and 3 are both zero, nothing later would
            // write the group word, so "MILLONES" is added here; otherwise only the hundreds word
            // goes out and the tens or units section adds it. Example: 300000000 gives
            // "TRESCIENTOS MILLONES ", while 350000000 gives "TRESCIENTOS " then "CINCUENTA
            // MILLONES ". A 0 digit matches no case and writes nothing.
            ent1 = Val(Left(n1, 1));
            switch (ent1)
            {

                case 1:
                    // Right(Left(n1, 3), 2) is characters 2 and 3 read as one number, so "00"
                    // compares equal to 0 and "07" does not.
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "CIEN MILLONES ";
                    else
                        Cant = Cant + "CIENTO ";
                    break;

                case 2:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "DOSCIENTOS MILLONES ";
                    else
                        Cant = Cant + "DOSCIENTOS ";
                    break;

                case 3:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "TRESCIENTOS MILLONES ";
                    else
                        Cant = Cant + "TRESCIENTOS ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "CUATROCIENTOS MILLONES ";
                    else
                        Cant = Cant + "CUATROCIENTOS ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "QUINIENTOS MILLONES ";
                    else
                        Cant = Cant + "QUINIENTOS ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "SEISCIENTOS MILLONES ";
                    else
                        Cant = Cant + "SEISCIENTOS ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "SETECIENTOS MILLONES ";
                    else
                        Cant = Cant + "SETECIENTOS ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "OCHOCIENTOS MILLONES ";
                    else
                        Cant = Cant + "OCHOCIENTOS ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "NOVECIENTOS MILLONES ";
                    else
                        Cant = Cant + "NOVECIENTOS ";
                    break;
            }

            // Tens of millions. For 1 and 2 the units digit is read too, and the pair is written
            // as one word with "MILLONES", so the units section below skips it. For 3 to 9,
            // "MILLONES" is added only when the units digit is 0; otherwise "Y" is left for the
            // units word. Example: 21000000 gives "VEINTIUN MILLONES ", while 45000000 gives
            // "CUARENTA Y " then "CINCO MILLONES ".
            ent1 = Val(Right(Left(n1, 2), 1));
            switch (ent1)
            {

                case 1:
                    // ent2 is character 3, the millions units digit; each of the ten values has
                    // its own word, from DIEZ to DIECINUEVE.
                    ent2 = Val(Right(Left(n1, 3), 1));
                    switch (ent2) 
                    {
                        case 0:
                            Cant = Cant + "DIEZ MILLONES ";
                            break;

                        case 1:
                            Cant = Cant + "ONCE MILLONES ";
                            break;

                        case 2:
                            Cant = Cant + "DOCE MILLONES ";
                            break;

                        case 3:
                            Cant = Cant + "TRECE MILLONES ";
                            break;

                        case 4:
                            Cant = Cant + "CATORCE MILLONES ";
                            break;

                        case 5:
                            Cant = Cant + "QUINCE MILLONES ";
                            break;

                        case 6:
                            Cant = Cant + "DIECISEIS MILLONES ";
                            break;

                        case 7:
                            Cant = Cant + "DIECISIETE MILLONES ";
                            break;

                        case 8:
                            Cant = Cant + "DIECIOCHO MILLONES ";
                            break;

                        case 9:
                            Cant = Cant + "DIECINUEVE MILLONES ";
                            break;
                    }
                    break;

                case 2:
                    ent2 = Val(Right(Left(n1, 3), 1));
                    switch (ent2)
                    {
                        case 0:
                            Cant = Cant + "VEINTE MILLONES ";
                            break;

                        case 1:
                            Cant = Cant + "VEINTIUN MILLONES ";
                            break;

                        case 2:
                            Cant = Cant + "VEINTIDOS MILLONES ";
                            break;

                        case 3:
                            Cant = Cant + "VEINTITRES MILLONES ";
                            break;

                        case 4:
                            Cant = Cant + "VEINTICUATRO MILLONES ";
                            break;

                        case 5:
                            Cant = Cant + "VEINTICINCO MILLONES ";
                            break;

                        case 6:
                            Cant = Cant + "VEINTISEIS MILLONES ";
                            break;

                        case 7:
                            Cant = Cant + "VEINTISIETE MILLONES ";
                            break;

                        case 8:
                            Cant = Cant + "VEINTIOCHO MILLONES ";
                            break;

                        case 9:
                            Cant = Cant + "VEINTINUEVE MILLONES ";
                            break;
                    }
                    break;

                // From thirty upward the tens and units are separate words joined by "Y", so the
                // group word waits for the units section unless the unit digit is 0.
                case 3:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "TREINTA MILLONES ";
                    else
                        Cant = Cant + "TREINTA Y ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "CUARENTA MILLONES ";
                    else
                        Cant = Cant + "CUARENTA Y ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "CINCUENTA MILLONES ";
                    else
                        Cant = Cant + "CINCUENTA Y ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "SESENTA MILLONES ";
                    else
                        Cant = Cant + "SESENTA Y ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "SETENTA MILLONES ";
                    else
                        Cant = Cant + "SETENTA Y ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "OCHENTA MILLONES ";
                    else
                        Cant = Cant + "OCHENTA Y ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "NOVENTA MILLONES ";
                    else
                        Cant = Cant + "NOVENTA Y ";
                    break;
            }

            // Units of millions are written with their own group word ("MILLON" for one,
            // "MILLONES" otherwise) unless the tens digit is 1 or 2, where the combined word is
            // already out. Example: 1000000 gives "UN MILLON ", while 13000000 skips this section
            // because "TRECE MILLONES " was written above.
            ent1 = Val(Right(Left(n1, 3), 1));
            switch (ent1)
            {

                case 1:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "UN MILLON ";
                    break;

                case 2:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "DOS MILLONES ";
                    break;

                case 3:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "TRES MILLONES ";
                    break;

                case 4:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "CUATRO MILLONES ";
                    break;

                case 5:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "CINCO MILLONES ";
                    break;

                case 6:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "SEIS MILLONES ";
                    break;

                case 7:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "SIETE MILLONES ";
                    break;

                case 8:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "OCHO MILLONES ";
                    break;

                case 9:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "NUEVE MILLONES ";
                    break;
            }

            // Hundreds of thousands follow the same pattern as the millions group, with "MIL":
            // when characters 5 and 6 are zero, the group word goes out here. Example: 500000
            // gives "QUINIENTOS MIL ", while 512000 gives "QUINIENTOS " then "DOCE MIL ". A group
            // of three zeros writes nothing in any of its sections, so 5000000 goes from "CINCO
            // MILLONES " straight to the currency word.
            ent1 = Val(Right(Left(n1, 4), 1));
            switch (ent1)
            {

                case 1:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "CIEN MIL ";
                    else
                        Cant = Cant + "CIENTO ";
                    break;

                case 2:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "DOSCIENTOS MIL ";
                    else
                        Cant = Cant + "DOSCIENTOS ";
                    break;

                case 3:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "TRESCIENTOS MIL ";
                    else
                        Cant = Cant + "TRESCIENTOS ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "CUATROCIENTOS MIL ";
                    else
                        Cant = Cant + "CUATROCIENTOS ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "QUINIENTOS MIL ";
                    else
                        Cant = Cant + "QUINIENTOS ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "SEISCIENTOS MIL ";
                    else
                        Cant = Cant + "SEISCIENTOS ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "SETECIENTOS MIL ";
                    else
                        Cant = Cant + "SETECIENTOS ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "OCHOCIENTOS MIL ";
                    else
                        Cant = Cant + "OCHOCIENTOS ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "NOVECIENTOS MIL ";
                    else
                        Cant = Cant + "NOVECIENTOS ";
                    break;
            }

            // Tens of thousands mirror tens of millions: 1 and 2 combine with character 6 into one
            // word plus "MIL", while 3 to 9 add "MIL" only when character 6 is zero. Example:
            // 20000 gives "VEINTE MIL ", while 37000 gives "TREINTA Y " then "SIETE MIL ".
            ent1 = Val(Right(Left(n1, 5), 1));
            switch (ent1)
            {

                case 1:
                    ent2 = Val(Right(Left(n1, 6), 1));
                    switch (ent2)
                    {
                        case 0: Cant = Cant + "DIEZ MIL "; break;
                        case 1: Cant = Cant + "ONCE MIL "; break;
                        case 2: Cant = Cant + "DOCE MIL "; break;
                        case 3: Cant = Cant + "TRECE MIL "; break;
                        case 4: Cant = Cant + "CATORCE MIL "; break;
                        case 5: Cant = Cant + "QUINCE MIL "; break;
                        case 6: Cant = Cant + "DIECISEIS MIL "; break;
                        case 7: Cant = Cant + "DIECISIETE MIL "; break;
                        case 8: Cant = Cant + "DIECIOCHO MIL "; break;
                        case 9: Cant = Cant + "DIECINUEVE MIL "; break;
                    }
                    
                    break;

                case 2:
                    ent2 = Val(Right(Left(n1, 6), 1));
                    switch (ent2)
                    {
                        case 0: Cant = Cant + "VEINTE MIL "; break;
                        case 1: Cant = Cant + "VEINTIUN MIL "; break;
                        case 2: Cant = Cant + "VEINTIDOS MIL "; break;
                        case 3: Cant = Cant + "VEINTITRES MIL "; break;
                        case 4: Cant = Cant + "VEINTICUATRO MIL "; break;
                        case 5: Cant = Cant + "VEINTICINCO MIL "; break;
                        case 6: Cant = Cant + "VEINTISEIS MIL "; break;
                        case 7: Cant = Cant + "VEINTISIETE MIL "; break;
                        case 8: Cant = Cant + "VEINTIOCHO MIL "; break;
                        case 9: Cant = Cant + "VEINTINUEVE MIL "; break;
                    }
                    break;

                case 3:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "TREINTA MIL ";
                    else
                        Cant = Cant + "TREINTA Y ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "CUARENTA MIL ";
                    else
                        Cant = Cant + "CUARENTA Y ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "CINCUENTA MIL ";
                    else
                        Cant = Cant + "CINCUENTA Y ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "SESENTA MIL ";
                    else
                        Cant = Cant + "SESENTA Y ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "SETENTA MIL ";
                    else
                        Cant = Cant + "SETENTA Y ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "OCHENTA MIL ";
                    else
                        Cant = Cant + "OCHENTA Y ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "NOVENTA MIL ";
                    else
                        Cant = Cant + "NOVENTA Y ";
                    break;
            }

            // Units of thousands, skipped after a tens digit of 1 or 2. A lone 1 writes "UN MIL ",
            // so 1000 is spelled "UN MIL " and 201000 is spelled "DOSCIENTOS UN MIL ".
            ent1 = Val(Right(Left(n1, 6), 1));
            switch (ent1)
            {

                case 1:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "UN MIL ";
                    break;

                case 2:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "DOS MIL ";
                    break;

                case 3:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "TRES MIL ";
                    break;

                case 4:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "CUATRO MIL ";
                    break;

                case 5:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "CINCO MIL ";
                    break;

                case 6:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "SEIS MIL ";
                    break;

                case 7:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "SIETE MIL ";
                    break;

                case 8:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "OCHO MIL ";
                    break;

                case 9:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "NUEVE MIL ";
                    break;
            }

            // Hundreds of the last group. Only 1 looks ahead, giving "CIEN" when the tens and
            // units are zero and "CIENTO" otherwise; 2 to 9 have a single form because no group
            // word follows them. Example: 100 gives "CIEN ", while 105 gives "CIENTO " then "CINCO
            // ".
            ent1 = Val(Right(Left(n1, 7), 1));
            switch (ent1)
            {

                case 1:
                    // Right(Left(n1, 9), 2) stops before the separator, so the cents don't affect
                    // this choice: 100.50 still reads "CIEN ".
                    if (Val(Right(Left(n1, 9), 2)) == 0)
                        Cant = Cant + "CIEN ";
                    else
                        Cant = Cant + "CIENTO ";
                    break;

                case 2:
                    Cant = Cant + "DOSCIENTOS ";
                    break;

                case 3:
                    Cant = Cant + "TRESCIENTOS ";
                    break;

                case 4:
                    Cant = Cant + "CUATROCIENTOS ";
                    break;

                case 5:
                    Cant = Cant + "QUINIENTOS ";
                    break;

                case 6:

                    Cant = Cant + "SEISCIENTOS ";
                    break;

                case 7:
                    Cant = Cant + "SETECIENTOS ";
                    break;

                case 8:
                    Cant = Cant + "OCHOCIENTOS ";
                    break;

                case 9:
                    Cant = Cant + "NOVECIENTOS ";
                    break;
            }
            // Tens of the last group. With 1, a units digit of 0 gives "DIEZ" and any other
            // selects the teen word. With 2, it gives "VEINTE", or "VEINTI" plus the unit joined
            // without a space. From 3 up, "Y" is added when a unit follows, so 47 gives "CUARENTA
            // Y " then "SIETE ".
            ent1 = Val(Right(Left(n1, 8), 1));
            switch (ent1)
            {

                case 1:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "DIEZ ";
                    else
                    {
                        ent2 = Val(Right(Left(n1, 9), 1));
                        switch (ent2)
                        {
                            case 0: Cant = Cant + ""; break;
                            case 1: Cant = Cant + "ONCE "; break;
                            case 2: Cant = Cant + "DOCE "; break;
                            case 3: Cant = Cant + "TRECE "; break;
                            case 4: Cant = Cant + "CATORCE "; break;
                            case 5: Cant = Cant + "QUINCE "; break;
                            case 6: Cant = Cant + "DIECISEIS "; break;
                            case 7: Cant = Cant + "DIECISIETE "; break;
                            case 8: Cant = Cant + "DIECIOCHO "; break;
                            case 9: Cant = Cant + "DIECINUEVE "; break;
                        }
                    }
                    break;

                case 2:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "VEINTE ";
                    else
                    {
                        // "VEINTI" carries no trailing space; exactly one of the nine checks below
                        // matches the units digit 1 to 9 and finishes the word, so 25 becomes
                        // "VEINTICINCO " and 21 becomes "VEINTIUN ".
                        Cant = Cant + "VEINTI";
                        if (Val(Right(Left(n1, 9), 1)) == 1)
                            Cant = Cant + "UN ";

                        if (Val(Right(Left(n1, 9), 1)) == 2)
                            Cant = Cant + "DOS ";

                        if (Val(Right(Left(n1, 9), 1)) == 3)
                            Cant = Cant + "TRES ";

                        if (Val(Right(Left(n1, 9), 1)) == 4)
                            Cant = Cant + "CUATRO ";

                        if (Val(Right(Left(n1, 9), 1)) == 5)
                            Cant = Cant + "CINCO ";

                        if (Val(Right(Left(n1, 9), 1)) == 6)
                            Cant = Cant + "SEIS ";

                        if (Val(Right(Left(n1, 9), 1)) == 7)
                            Cant = Cant + "SIETE ";

                        if (Val(Right(Left(n1, 9), 1)) == 8)
                            Cant = Cant + "OCHO ";

                        if (Val(Right(Left(n1, 9), 1)) == 9)
                            Cant = Cant + "NUEVE ";
                    }
                    break;

                case 3:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "TREINTA ";
                    else
                        Cant = Cant + "TREINTA Y ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "CUARENTA ";
                    else
                        Cant = Cant + "CUARENTA Y ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "CINCUENTA ";
                    else
                        Cant = Cant + "CINCUENTA Y ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "SESENTA ";
                    else
                        Cant = Cant + "SESENTA Y ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "SETENTA ";
                    else
                        Cant = Cant + "SETENTA Y ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "OCHENTA ";
                    else
                        Cant = Cant + "OCHENTA Y ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "NOVENTA ";
                    else
                        Cant = Cant + "NOVENTA Y ";
                    break;
            }
            // Units, skipped when the tens digit is 1 or 2 because the combined word already
            // covers them.
            ent1 = Val(Right(Left(n1, 9), 1));
            switch (ent1)
            {

                case 1:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                    {
                        // Val(Left(n1, 9)) is the whole integer part without cents, so only an
                        // integer part of exactly 1 gives "UN", as in "UN PESO". By contrast, 31
                        // gives "TREINTA Y UNO ", and 1.99 still counts as 1.
                        if (Val(Left(n1, 9)) == 1)
                            Cant = Cant + "UN ";
                        else
                            Cant = Cant + "UNO ";
                    }
                    break;

                case 2:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "DOS ";
                    break;

                case 3:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "TRES ";
                    break;

                case 4:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "CUATRO ";
                    break;

                case 5:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "CINCO ";
                    break;

                case 6:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "SEIS ";
                    break;

                case 7:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "SIETE ";
                    break;

                case 8:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "OCHO ";
                    break;

                case 9:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "NUEVE ";
                    break;
            }

            // No digit section writes anything for zeros, so this is the only number word for
            // amounts below one. Example: "0.75" with "EUR" returns "SON: CERO EUROS 75/100 EUR
            // ".
            if (Val(Left(n1, 9)) == 0)
                Cant = Cant + "CERO ";

            // The singular is used only when the integer part is exactly 1. Zero and every larger
            // amount take the plural, including one million, whose integer part is 1000000.
            if (x_moneda == "USD")
            {
                if (Val(Left(n1, 9)) == 1)
                    Cant = Cant + "DOLAR ";
                else
                    Cant = Cant + "DOLARES ";
            }
            else if (x_moneda == "EUR")
            {
                if (Val(Left(n1, 9)) == 1)
                    Cant = Cant + "EURO ";
                else
                    Cant = Cant + "EUROS ";
            }
            else
            {
                if (Val(Left(n1, 9)) == 1)
                    Cant = Cant + "PESO ";
                else
                    Cant = Cant + "PESOS ";
            }

            // The cents are the last two characters of n1, already rounded by FormatoDoble. All
            // three suffixes are ten characters long: the two trailing spaces after USD and EUR
            // match the length of "/100 M. N.".
            if (x_moneda == "USD")
                Cant = Cant + Right(n1, 2) + "/100 USD  ";
            else if (x_moneda == "EUR")
                Cant = Cant + Right(n1, 2) + "/100 EUR  ";
            else
                Cant = Cant + Right(n1, 2) + "/100 M. N.";

            // Example "1234.5" with "USD": n1 is "000001234.50" and the result is "SON: UN MIL
            // DOSCIENTOS TREINTA Y CUATRO DOLARES 50/100 USD  ", ending in two spaces.
            return Cant;
        }

      

        /// <summary>
        /// Rounds to two decimals with the "0.00" custom format, which writes at least one integer
        /// digit and exactly two decimals. In a culture with a period separator, "3.456" gives
        /// "3.46" and "7" gives "7.00". Parsing and formatting both follow the current culture, and
        /// text that does not parse gives an empty string instead of an exception.
        /// </summary>
        public static string FormatoDoble(string valor)
        {
            if (!(IsDouble(valor)))
            {
                return "";
            }
            return (string.Format("{0:0.00}", Convert.ToDouble(valor)));
        }

        /// <summary>
        /// Returns true when Double.Parse accepts the text under the current culture; null, empty
        /// and non-numeric text throw inside and come back as false. The parsed value is discarded,
        /// so callers that need it parse a second time, as FormatoDoble does.
        /// </summary>
        public static bool IsDouble(string valor)
        {
            try
            {
                // ReSharper disable UnusedVariable
                double temporal = Double.Parse(valor);
                // ReSharper restore UnusedVariable
                return (true);
            }
            catch (Exception)
            {

                // Every exception type lands here, so a format failure and a null argument both
                // read as false.
                return (false);

            }
        }

        /// <summary>
        /// Same try-parse pattern with short.Parse. Values outside -32768 to 32767 throw
        /// OverflowException, and text with a decimal point, such as "12.0", throws
        /// FormatException; both return false.
        /// </summary>
        public static bool IsShort(string valor)
        {
            try
            {
                // ReSharper disable UnusedVariable
                short temporal = short.Parse(valor);
                // ReSharper restore UnusedVariable
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// Same pattern over the int range; "2147483648" is one past the maximum and returns false.
        /// </summary>
        public static bool IsInt(string valor)
        {
            try
            {
                // ReSharper disable UnusedVariable
                int temporal = int.Parse(valor);
                // ReSharper restore UnusedVariable
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// Same pattern over the long range, which is the type Val converts to.
        /// </summary>
        public static bool IsLong(string valor)
        {
            try
            {
                // ReSharper disable UnusedVariable
                long temporal = long.Parse(valor);
                // ReSharper restore UnusedVariable
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// Accepts whatever DateTime.Parse accepts under the current culture, so day and month
        /// order and the separators depend on the culture settings; the same text can pass under
        /// one culture and fail under another.
        /// </summary>
        public static bool IsDate(string valor)
        {
            try
            {
                // ReSharper disable UnusedVariable
                DateTime temporal = DateTime.Parse(valor);
                // ReSharper restore UnusedVariable
                return (true);
            }
            catch (Exception)
            {
                return (false);
            }
        }

        /// <summary>
        /// Parses valor as a date and writes it with the Formato pattern. On failure the caller
        /// gets its own text back rather than an exception.
        /// </summary>
        public static string DateFormat(string valor,string Formato)
        {
            try
            {
                    // DateTime.Parse runs first; a format string that DateTime.ToString rejects
                    // throws FormatException and is caught the same way as a bad date.
                    return(DateTime.Parse(valor).ToString(Formato));
            }
            catch (Exception)
            {
                // MessageBox.Show is modal, so the call does not return until the user closes the
                // dialog.
                MessageBox.Show("El formato introducido no es válido.", "PrilaRia", MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);
                return (valor);
            }
        }

        /// <summary>
        /// Returns the first pos characters: pos equal to the length returns the whole string, and
        /// 0 returns an empty string. When the string is shorter than pos, it shows a dialog and
        /// returns an empty string, which Val in LetrasNumero's calls then turns into 0 after a
        /// second dialog. A negative pos passes the check and Substring throws
        /// ArgumentOutOfRangeException; a null val throws on Length.
        /// </summary>
        public static string Left (string val,int pos)
        {
            if (val.Length >= pos)
            {
                return val.Substring(0, pos);
            }
            else
            {
                MessageBox.Show("Indice fuera de los limites","PrilaRia", MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);
                return "";
            }
        }

        /// <summary>
        /// Returns the last pos characters. Right("000001234.50", 2) is "50", and Right(Left(s, k),
        /// 1) is the k-th character of s. pos must be at least 1 and at most the length: zero or
        /// negative values take the outer else and longer requests take the inner one, each showing
        /// a dialog and returning an empty string.
        /// </summary>
        public static string Right(string val, int pos)
        {
            if (pos > 0)
            {
                if ((val.Length - pos) >= 0)
                {
                    // The start index is Length - pos, so for "000001234.50" and pos 2 the slice
                    // starts at index 10.
                    return val.Substring(val.Length - pos, pos);
                }
                else
                {
                    MessageBox.Show("Indice fuera de los limites", "PrilaRia", MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                    return "";
                }
            }
            else
            {
                MessageBox.Show("Indice fuera de los limites", "PrilaRia", MessageBoxButtons.OK,
                                                MessageBoxIcon.Asterisk);
                return "";
            }
        }

        /// <summary>
        /// Converts with Convert.ToInt64, which accepts leading zeros and an optional sign, so
        /// "000001234" gives 1234 and "0" gives 0. Empty or non-integer text such as "1.5", or a
        /// value beyond the long range, throws and becomes 0 after a dialog. Null returns 0 with no
        /// dialog, because Convert.ToInt64 maps null to 0.
        /// </summary>
        public static long Val (string cad)
        {
            try
            {
                // Surrounding whitespace is tolerated, but a decimal separator or thousands
                // grouping is not.
                return Convert.ToInt64(cad);
            }
            catch (Exception)
            {
                // A returned 0 looks the same as a real zero digit, so in LetrasNumero an
                // unreadable character matches no case and spells nothing.
                MessageBox.Show("No se puede obtener el valor numérico de esta cadena.");
                return 0;
            }
        }

        #region Obsoletos
        // ReSharper disable once UnusedMember.Local
        // ReSharper disable once UnusedMember.Global
        // ReSharper disable once UnusedParameter.Local
        // ReSharper disable once CheckNamespace
        // ReSharper disable once MemberCanBePrivate.Global
        // ReSharper disable once UnusedParameter.Global
        // ReSharper disable once InconsistentNaming
        public static string LetrasNumero(string x_numero, bool x_dolares)
        {
            // Spells the amount with the same positions and sections as the currency-code
            // overload. x_dolares true gives dollar wording and "/100 USD  ", false gives pesos
            // and "/100 M. N.", and there is no euro choice.
            string Cant, n1;
            long ent1, ent2;

            // As in the other overload, text that is not a number throws FormatException at this
            // conversion.
            double pReal = Convert.ToDouble(x_numero);

            // This is only used to count integer digits for the padding, so the value rounded to two
            // decimals, as FormatoDoble writes it, is what sets the width.
            n1 = Convert.ToInt64(Math.Truncate(Convert.ToDouble(FormatoDoble(x_numero)))).ToString();

            // For "9.999", FormatoDoble gives "10.00", so the digits counted above are "10" and
            // seven zeros are added, giving "000000010.00". Counting from the unrounded 9 would
            // add eight zeros and shift every digit one place right.
            string pent = "";
            for (int i = 0; i < 9 - n1.Length; i++)
                pent += "0";
            n1 = pent + FormatoDoble(x_numero);
            Cant = "SON: ";
            // Hundreds of millions again. For 987654321.09, characters 2 and 3 are "87", not zero,
            // so only "NOVECIENTOS " is written here.
            ent1 = Val(Left(n1, 1));
            switch (ent1)
            {

                case 1:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "CIEN MILLONES ";
                    else
                        Cant = Cant + "CIENTO ";
                    break;

                case 2:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "DOSCIENTOS MILLONES ";
                    else
                        Cant = Cant + "DOSCIENTOS ";
                    break;

                case 3:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "TRESCIENTOS MILLONES ";
                    else
                        Cant = Cant + "TRESCIENTOS ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "CUATROCIENTOS MILLONES ";
                    else
                        Cant = Cant + "CUATROCIENTOS ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "QUINIENTOS MILLONES ";
                    else
                        Cant = Cant + "QUINIENTOS ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "SEISCIENTOS MILLONES ";
                    else
                        Cant = Cant + "SEISCIENTOS ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "SETECIENTOS MILLONES ";
                    else
                        Cant = Cant + "SETECIENTOS ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "OCHOCIENTOS MILLONES ";
                    else
                        Cant = Cant + "OCHOCIENTOS ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 3), 2)) == 0)
                        Cant = Cant + "NOVECIENTOS MILLONES ";
                    else
                        Cant = Cant + "NOVECIENTOS ";
                    break;
            }

            // For 987654321.09, the tens digit 8 followed by units 7 gives "OCHENTA Y ", and the
            // units section then adds "SIETE MILLONES ".
            ent1 = Val(Right(Left(n1, 2), 1));
            switch (ent1)
            {

                case 1:
                    ent2 = Val(Right(Left(n1, 3), 1));
                    switch (ent2) 
                    {
                        case 0:
                            Cant = Cant + "DIEZ MILLONES ";
                            break;

                        case 1:
                            Cant = Cant + "ONCE MILLONES ";
                            break;

                        case 2:
                            Cant = Cant + "DOCE MILLONES ";
                            break;

                        case 3:
                            Cant = Cant + "TRECE MILLONES ";
                            break;

                        case 4:
                            Cant = Cant + "CATORCE MILLONES ";
                            break;

                        case 5:
                            Cant = Cant + "QUINCE MILLONES ";
                            break;

                        case 6:
                            Cant = Cant + "DIECISEIS MILLONES ";
                            break;

                        case 7:
                            Cant = Cant + "DIECISIETE MILLONES ";
                            break;

                        case 8:
                            Cant = Cant + "DIECIOCHO MILLONES ";
                            break;

                        case 9:
                            Cant = Cant + "DIECINUEVE MILLONES ";
                            break;
                    }
                    break;

                case 2:
                    ent2 = Val(Right(Left(n1, 3), 1));
                    switch (ent2)
                    {
                        case 0:
                            Cant = Cant + "VEINTE MILLONES ";
                            break;

                        case 1:
                            Cant = Cant + "VEINTIUN MILLONES ";
                            break;

                        case 2:
                            Cant = Cant + "VEINTIDOS MILLONES ";
                            break;

                        case 3:
                            Cant = Cant + "VEINTITRES MILLONES ";
                            break;

                        case 4:
                            Cant = Cant + "VEINTICUATRO MILLONES ";
                            break;

                        case 5:
                            Cant = Cant + "VEINTICINCO MILLONES ";
                            break;

                        case 6:
                            Cant = Cant + "VEINTISEIS MILLONES ";
                            break;

                        case 7:
                            Cant = Cant + "VEINTISIETE MILLONES ";
                            break;

                        case 8:
                            Cant = Cant + "VEINTIOCHO MILLONES ";
                            break;

                        case 9:
                            Cant = Cant + "VEINTINUEVE MILLONES ";
                            break;
                    }
                    break;

                case 3:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "TREINTA MILLONES ";
                    else
                        Cant = Cant + "TREINTA Y ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "CUARENTA MILLONES ";
                    else
                        Cant = Cant + "CUARENTA Y ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "CINCUENTA MILLONES ";
                    else
                        Cant = Cant + "CINCUENTA Y ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "SESENTA MILLONES ";
                    else
                        Cant = Cant + "SESENTA Y ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "SETENTA MILLONES ";
                    else
                        Cant = Cant + "SETENTA Y ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "OCHENTA MILLONES ";
                    else
                        Cant = Cant + "OCHENTA Y ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 3), 1)) == 0)
                        Cant = Cant + "NOVENTA MILLONES ";
                    else
                        Cant = Cant + "NOVENTA Y ";
                    break;
            }

            // Same skip rule as in the other overload: for 12000000, "DOCE MILLONES " came from
            // the tens section and nothing is added here.
            ent1 = Val(Right(Left(n1, 3), 1));
            switch (ent1)
            {

                case 1:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "UN MILLON ";
                    break;

                case 2:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "DOS MILLONES ";
                    break;

                case 3:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "TRES MILLONES ";
                    break;

                case 4:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "CUATRO MILLONES ";
                    break;

                case 5:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "CINCO MILLONES ";
                    break;

                case 6:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "SEIS MILLONES ";
                    break;

                case 7:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "SIETE MILLONES ";
                    break;

                case 8:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "OCHO MILLONES ";
                    break;

                case 9:
                    if ((Val(Right(Left(n1, 2), 1)) != 1) && (Val(Right(Left(n1, 2), 1)) != 2))
                        Cant = Cant + "NUEVE MILLONES ";
                    break;
            }

            // For 987654321.09, characters 5 and 6 are "54", so "SEISCIENTOS " goes out without
            // "MIL".
            ent1 = Val(Right(Left(n1, 4), 1));
            switch (ent1)
            {

                case 1:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "CIEN MIL ";
                    else
                        Cant = Cant + "CIENTO ";
                    break;

                case 2:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "DOSCIENTOS MIL ";
                    else
                        Cant = Cant + "DOSCIENTOS ";
                    break;

                case 3:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "TRESCIENTOS MIL ";
                    else
                        Cant = Cant + "TRESCIENTOS ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "CUATROCIENTOS MIL ";
                    else
                        Cant = Cant + "CUATROCIENTOS ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "QUINIENTOS MIL ";
                    else
                        Cant = Cant + "QUINIENTOS ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "SEISCIENTOS MIL ";
                    else
                        Cant = Cant + "SEISCIENTOS ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "SETECIENTOS MIL ";
                    else
                        Cant = Cant + "SETECIENTOS ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "OCHOCIENTOS MIL ";
                    else
                        Cant = Cant + "OCHOCIENTOS ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 6), 2)) == 0)
                        Cant = Cant + "NOVECIENTOS MIL ";
                    else
                        Cant = Cant + "NOVECIENTOS ";
                    break;
            }

            // Here 5 with a following 4 gives "CINCUENTA Y ", and the next section adds "CUATRO
            // MIL ".
            ent1 = Val(Right(Left(n1, 5), 1));
            switch (ent1)
            {

                case 1:
                    ent2 = Val(Right(Left(n1, 6), 1));
                    switch (ent2)
                    {
                        case 0: Cant = Cant + "DIEZ MIL "; break;
                        case 1: Cant = Cant + "ONCE MIL "; break;
                        case 2: Cant = Cant + "DOCE MIL "; break;
                        case 3: Cant = Cant + "TRECE MIL "; break;
                        case 4: Cant = Cant + "CATORCE MIL "; break;
                        case 5: Cant = Cant + "QUINCE MIL "; break;
                        case 6: Cant = Cant + "DIECISEIS MIL "; break;
                        case 7: Cant = Cant + "DIECISIETE MIL "; break;
                        case 8: Cant = Cant + "DIECIOCHO MIL "; break;
                        case 9: Cant = Cant + "DIECINUEVE MIL "; break;
                    }
                    
                    break;

                case 2:
                    ent2 = Val(Right(Left(n1, 6), 1));
                    switch (ent2)
                    {
                        case 0: Cant = Cant + "VEINTE MIL "; break;
                        case 1: Cant = Cant + "VEINTIUN MIL "; break;
                        case 2: Cant = Cant + "VEINTIDOS MIL "; break;
                        case 3: Cant = Cant + "VEINTITRES MIL "; break;
                        case 4: Cant = Cant + "VEINTICUATRO MIL "; break;
                        case 5: Cant = Cant + "VEINTICINCO MIL "; break;
                        case 6: Cant = Cant + "VEINTISEIS MIL "; break;
                        case 7: Cant = Cant + "VEINTISIETE MIL "; break;
                        case 8: Cant = Cant + "VEINTIOCHO MIL "; break;
                        case 9: Cant = Cant + "VEINTINUEVE MIL "; break;
                    }
                    break;

                case 3:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "TREINTA MIL ";
                    else
                        Cant = Cant + "TREINTA Y ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "CUARENTA MIL ";
                    else
                        Cant = Cant + "CUARENTA Y ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "CINCUENTA MIL ";
                    else
                        Cant = Cant + "CINCUENTA Y ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "SESENTA MIL ";
                    else
                        Cant = Cant + "SESENTA Y ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "SETENTA MIL ";
                    else
                        Cant = Cant + "SETENTA Y ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "OCHENTA MIL ";
                    else
                        Cant = Cant + "OCHENTA Y ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 6), 1)) == 0)
                        Cant = Cant + "NOVENTA MIL ";
                    else
                        Cant = Cant + "NOVENTA Y ";
                    break;
            }

            // For 15000, tens digit 1 has already written "QUINCE MIL ", so the 5 here is skipped.
            ent1 = Val(Right(Left(n1, 6), 1));
            switch (ent1)
            {

                case 1:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "UN MIL ";
                    break;

                case 2:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "DOS MIL ";
                    break;

                case 3:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "TRES MIL ";
                    break;

                case 4:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "CUATRO MIL ";
                    break;

                case 5:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "CINCO MIL ";
                    break;

                case 6:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "SEIS MIL ";
                    break;

                case 7:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "SIETE MIL ";
                    break;

                case 8:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "OCHO MIL ";
                    break;

                case 9:
                    if ((Val(Right(Left(n1, 5), 1)) != 1) && (Val(Right(Left(n1, 5), 1)) != 2))
                        Cant = Cant + "NUEVE MIL ";
                    break;
            }

            // Character 7 is 3 for 987654321.09, giving "TRESCIENTOS ".
            ent1 = Val(Right(Left(n1, 7), 1));
            switch (ent1)
            {

                case 1:
                    // For 100, characters 8 and 9 are "00" and "CIEN " is written; 110 gives
                    // "CIENTO " then "DIEZ ".
                    if (Val(Right(Left(n1, 9), 2)) == 0)
                        Cant = Cant + "CIEN ";
                    else
                        Cant = Cant + "CIENTO ";
                    break;

                case 2:
                    Cant = Cant + "DOSCIENTOS ";
                    break;

                case 3:
                    Cant = Cant + "TRESCIENTOS ";
                    break;

                case 4:
                    Cant = Cant + "CUATROCIENTOS ";
                    break;

                case 5:
                    Cant = Cant + "QUINIENTOS ";
                    break;

                case 6:

                    Cant = Cant + "SEISCIENTOS ";
                    break;

                case 7:
                    Cant = Cant + "SETECIENTOS ";
                    break;

                case 8:
                    Cant = Cant + "OCHOCIENTOS ";
                    break;

                case 9:
                    Cant = Cant + "NOVECIENTOS ";
                    break;
            }
            // For 987654321.09, character 8 is 2 and character 9 is 1, so "VEINTI" and then "UN "
            // are written.
            ent1 = Val(Right(Left(n1, 8), 1));
            switch (ent1)
            {

                case 1:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "DIEZ ";
                    else
                    {
                        ent2 = Val(Right(Left(n1, 9), 1));
                        switch (ent2)
                        {
                            case 0: Cant = Cant + ""; break;
                            case 1: Cant = Cant + "ONCE "; break;
                            case 2: Cant = Cant + "DOCE "; break;
                            case 3: Cant = Cant + "TRECE "; break;
                            case 4: Cant = Cant + "CATORCE "; break;
                            case 5: Cant = Cant + "QUINCE "; break;
                            case 6: Cant = Cant + "DIECISEIS "; break;
                            case 7: Cant = Cant + "DIECISIETE "; break;
                            case 8: Cant = Cant + "DIECIOCHO "; break;
                            case 9: Cant = Cant + "DIECINUEVE "; break;
                        }
                    }
                    break;

                case 2:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "VEINTE ";
                    else
                    {
                        // For 29 this writes "VEINTI" and the last check adds "NUEVE ", giving
                        // "VEINTINUEVE ".
                        Cant = Cant + "VEINTI";
                        if (Val(Right(Left(n1, 9), 1)) == 1)
                            Cant = Cant + "UN ";

                        if (Val(Right(Left(n1, 9), 1)) == 2)
                            Cant = Cant + "DOS ";

                        if (Val(Right(Left(n1, 9), 1)) == 3)
                            Cant = Cant + "TRES ";

                        if (Val(Right(Left(n1, 9), 1)) == 4)
                            Cant = Cant + "CUATRO ";

                        if (Val(Right(Left(n1, 9), 1)) == 5)
                            Cant = Cant + "CINCO ";

                        if (Val(Right(Left(n1, 9), 1)) == 6)
                            Cant = Cant + "SEIS ";

                        if (Val(Right(Left(n1, 9), 1)) == 7)
                            Cant = Cant + "SIETE ";

                        if (Val(Right(Left(n1, 9), 1)) == 8)
                            Cant = Cant + "OCHO ";

                        if (Val(Right(Left(n1, 9), 1)) == 9)
                            Cant = Cant + "NUEVE ";
                    }
                    break;

                case 3:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "TREINTA ";
                    else
                        Cant = Cant + "TREINTA Y ";
                    break;

                case 4:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "CUARENTA ";
                    else
                        Cant = Cant + "CUARENTA Y ";
                    break;

                case 5:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "CINCUENTA ";
                    else
                        Cant = Cant + "CINCUENTA Y ";
                    break;

                case 6:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "SESENTA ";
                    else
                        Cant = Cant + "SESENTA Y ";
                    break;

                case 7:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "SETENTA ";
                    else
                        Cant = Cant + "SETENTA Y ";
                    break;

                case 8:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "OCHENTA ";
                    else
                        Cant = Cant + "OCHENTA Y ";
                    break;

                case 9:
                    if (Val(Right(Left(n1, 9), 1)) == 0)
                        Cant = Cant + "NOVENTA ";
                    else
                        Cant = Cant + "NOVENTA Y ";
                    break;
            }
            // With a tens digit of 2, the units 1 of 987654321.09 is skipped here because
            // "VEINTIUN " already holds it.
            ent1 = Val(Right(Left(n1, 9), 1));
            switch (ent1)
            {

                case 1:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                    {
                        // Only an integer part of exactly 1 gives "UN", so 1.50 with x_dolares
                        // false reads "SON: UN PESO 50/100 M. N.".
                        if (Val(Left(n1, 9)) == 1)
                            Cant = Cant + "UN ";
                        else
                            Cant = Cant + "UNO ";
                    }
                    break;

                case 2:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "DOS ";
                    break;

                case 3:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "TRES ";
                    break;

                case 4:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "CUATRO ";
                    break;

                case 5:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "CINCO ";
                    break;

                case 6:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "SEIS ";
                    break;

                case 7:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "SIETE ";
                    break;

                case 8:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "OCHO ";
                    break;

                case 9:
                    if ((Val(Right(Left(n1, 8), 1)) != 1) && (Val(Right(Left(n1, 8), 1)) != 2))
                        Cant = Cant + "NUEVE ";
                    break;
            }

            // For "0", n1 is "000000000.00" and no section writes anything, so with x_dolares
            // false the result is "SON: CERO PESOS 00/100 M. N.".
            if (Val(Left(n1, 9)) == 0)
                Cant = Cant + "CERO ";

            // The singular is used only when the integer part is exactly 1, as in the other
            // overload.
            if (x_dolares)
            {
                if (Val(Left(n1, 9)) == 1)
                    Cant = Cant + "DOLAR ";
                else
                    Cant = Cant + "DOLARES ";
            }
            else
            {
                if (Val(Left(n1, 9)) == 1)
                    Cant = Cant + "PESO ";
                else
                    Cant = Cant + "PESOS ";
            }

            // Both suffixes are ten characters long; the dollar one is padded with two trailing
            // spaces.
            if (x_dolares)
                Cant = Cant + Right(n1, 2) + "/100 USD  ";
            else
                Cant = Cant + Right(n1, 2) + "/100 M. N.";

            // Example: 987654321.09 with x_dolares false returns "SON: NOVECIENTOS OCHENTA Y SIETE
            // MILLONES SEISCIENTOS CINCUENTA Y CUATRO MIL TRESCIENTOS VEINTIUN PESOS 09/100 M.
            // N.".
            return Cant;
        }
        #endregion
    }
}
