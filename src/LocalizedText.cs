/*
 * Supplies the game's user-facing text for a language picked by an integer code kept in one static
 * field. SetLanguage stores the code, and each getter reads it again on every call, so a change
 * shows up on the next call with no cached text to refresh. Most getters test the code for 0, then
 * for 1, and send every other value to a final return; each branch hands a literal to one
 * LiteralText helper and returns that helper's result unchanged. GetCountWord first switches on a
 * position, and FormatTemplate adds placeholder substitution on top of the same pattern.
 */
using UnityEngine;
/// <summary>
/// The class derives from MonoBehaviour, but the field and every text method are static, so callers
/// reach them through the class name without a component instance, and all instances and scenes
/// share one language setting.
/// </summary>
public class LocalizedText : MonoBehaviour
{
    /// <summary>
    /// Shared by every getter and written only by SetLanguage. A static int starts at 0, so until
    /// SetLanguage runs, every getter takes its language-0 branch. The value is never
    /// range-checked: 0 and 1 each have a branch, and any other value (2, negative numbers,
    /// int.MaxValue) reaches the final return.
    /// </summary>
    private static int language;
    /// <summary>
    /// Each of the three branches passes its own literal to LiteralText.blc; the language-1 branch
    /// passes an empty literal while the other two pass non-empty ones.
    /// </summary>
    public static string GetLocalizedText01()
    {
        if (language == 0)
        {
            return LiteralText.blc("X8ODTyBIw4EgUk9EQURBUyBDQURBU1RSQURBUyE=");
        }
        else if (language == 1)
        {
            return LiteralText.blc("");
        }
        return LiteralText.blc("X08gSEFZIFJPTkRBUyBJTlNDUklUQVMh");
    }

    /// <summary>
    /// Language 0 and the fallback hand LiteralText.bld the same literal, so only language 1 gets a
    /// different result; for example, a code of 5 returns exactly what code 0 returns.
    /// </summary>
    public static string GetLocalizedText02()
    {
        if (language == 0)
        {
            return LiteralText.bld("dE9SQQ==");
        }
        else if (language == 1)
        {
            return LiteralText.bld("aElNRQ==");
        }
        return LiteralText.bld("dE9SQQ==");
    }

    /// <summary>
    /// The three branches pass three different literals to LiteralText.ble, so codes 0, 1 and every
    /// other value can each yield distinct text.
    /// </summary>
    public static string GetWinnersText()
    {
        if (language == 0)
        {
            return LiteralText.ble("cEFOSEFET1IoRVMp");
        }
        else if (language == 1)
        {
            return LiteralText.ble("YElOTkVSKFMp");
        }
        return LiteralText.ble("cEFOQURPUihFUyk=");
    }

    /// <summary>
    /// Builds a new two-element array on each call, so a caller can change its copy without
    /// affecting later calls. Index 0 always gets the empty literal through LiteralText.blf
    /// whatever the language; index 1 depends on the code, and for language 1 it is also built from
    /// an empty literal.
    /// </summary>
    public static string[] GetLocalizedText03()
    {
        if (language == 0)
        {
            return new string[]{LiteralText.blf(""), LiteralText.blf("j0FMT1IgRE8gUFLDik1JTw==")};
        }
        else if (language == 1)
        {
            return new string[]{LiteralText.blf(""), LiteralText.blf("")};
        }
        return new string[]{LiteralText.blf(""), LiteralText.blf("j0FMT1IgREVMIFBSRU1JTw==")};
    }

    /// <summary>
    /// Stores the code with no validation or notification. Text already fetched is not updated, so
    /// screens that show localized strings must call the getters again after this runs to pick up
    /// the new language.
    /// </summary>
    public static void SetLanguage(int value)
    {
        language = value;
    }

    /// <summary>
    /// Unlike most getters, this one has only two branches: code 0 passes an empty literal, and
    /// every other code, 1 included, shares one non-empty literal for LiteralText.blg.
    /// </summary>
    public static string GetLocalizedText05()
    {
        if (language == 0)
        {
            return LiteralText.blg("");
        }
        return LiteralText.blg("3EFDS1BPVA==");
    }

    /// <summary>
    /// All three branches pass the same empty literal to LiteralText.blh, so the selected language
    /// does not change which argument the helper receives.
    /// </summary>
    public static string GetLocalizedText06()
    {
        if (language == 0)
        {
            return LiteralText.blh("");
        }
        else if (language == 1)
        {
            return LiteralText.blh("");
        }
        return LiteralText.blh("");
    }

    /// <summary>
    /// As above, every branch hands LiteralText.bli an identical empty literal, so all language
    /// codes take the same path.
    /// </summary>
    public static string GetLocalizedText07()
    {
        if (language == 0)
        {
            return LiteralText.bli("");
        }
        else if (language == 1)
        {
            return LiteralText.bli("");
        }
        return LiteralText.bli("");
    }

    /// <summary>
    /// Each branch gives LiteralText.blj the same empty literal; the branch chosen by the code
    /// makes no difference to the argument.
    /// </summary>
    public static string GetLocalizedText08()
    {
        if (language == 0)
        {
            return LiteralText.blj("");
        }
        else if (language == 1)
        {
            return LiteralText.blj("");
        }
        return LiteralText.blj("");
    }

    /// <summary>
    /// The three branches pass one identical empty literal to LiteralText.blk.
    /// </summary>
    public static string GetLocalizedText09()
    {
        if (language == 0)
        {
            return LiteralText.blk("");
        }
        else if (language == 1)
        {
            return LiteralText.blk("");
        }
        return LiteralText.blk("");
    }

    /// <summary>
    /// LiteralText.bll receives the same empty literal for language 0, language 1 and the fallback.
    /// </summary>
    public static string GetLocalizedText10()
    {
        if (language == 0)
        {
            return LiteralText.bll("");
        }
        else if (language == 1)
        {
            return LiteralText.bll("");
        }
        return LiteralText.bll("");
    }

    /// <summary>
    /// Every branch passes an empty literal to LiteralText.blm, so the code has no effect on the
    /// argument.
    /// </summary>
    public static string GetLocalizedText11()
    {
        if (language == 0)
        {
            return LiteralText.blm("");
        }
        else if (language == 1)
        {
            return LiteralText.blm("");
        }
        return LiteralText.blm("");
    }

    /// <summary>
    /// All branches hand the same empty literal to LiteralText.bln.
    /// </summary>
    public static string GetLocalizedText12()
    {
        if (language == 0)
        {
            return LiteralText.bln("");
        }
        else if (language == 1)
        {
            return LiteralText.bln("");
        }
        return LiteralText.bln("");
    }

    /// <summary>
    /// Only language 0 passes a non-empty literal to LiteralText.blo; language 1 and every other
    /// code pass an empty one.
    /// </summary>
    public static string GetLocalizedText13()
    {
        if (language == 0)
        {
            return LiteralText.blo("EkVWRU5EQSBERVNDT05IRUNJREEsIEZBVk9SIFZFUklGSUNBUiBPIElE");
        }
        else if (language == 1)
        {
            return LiteralText.blo("");
        }
        return LiteralText.blo("");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.blp, one per branch, so each language code can
    /// produce different text.
    /// </summary>
    public static string GetLocalizedText14()
    {
        if (language == 0)
        {
            return LiteralText.blp("A0lBIA==");
        }
        else if (language == 1)
        {
            return LiteralText.blp("A0FZIA==");
        }
        return LiteralText.blp("A8ONQSA=");
    }

    /// <summary>
    /// Language 0 and the fallback share one literal for LiteralText.blq; only code 1 differs.
    /// </summary>
    public static string GetLocalizedText15()
    {
        if (language == 0)
        {
            return LiteralText.blq("YUFMT1IgREU6");
        }
        else if (language == 1)
        {
            return LiteralText.blq("YUFMVUUgT0Y6");
        }
        return LiteralText.blq("YUFMT1IgREU6");
    }

    /// <summary>
    /// Language 0 passes an empty literal to LiteralText.blr, while code 1 and the fallback pass
    /// two different non-empty literals.
    /// </summary>
    public static string GetLocalizedText16()
    {
        if (language == 0)
        {
            return LiteralText.blr("");
        }
        else if (language == 1)
        {
            return LiteralText.blr("qU4gREFZ");
        }
        return LiteralText.blr("o04gRUwgRMONQQ==");
    }

    /// <summary>
    /// Codes 0 and the fallback pass the identical literal to LiteralText.bls; language 1 has its
    /// own.
    /// </summary>
    public static string GetLocalizedText17()
    {
        if (language == 0)
        {
            return LiteralText.bls("vU5URUNJUEFETw==");
        }
        else if (language == 1)
        {
            return LiteralText.bls("vU5USUNJUEFURUQ=");
        }
        return LiteralText.bls("vU5USUNJUEFETw==");
    }

    /// <summary>
    /// Each branch hands LiteralText.blt a different non-empty literal.
    /// </summary>
    public static string GetLocalizedText18()
    {
        if (language == 0)
        {
            return LiteralText.blt("5FVQRVIgREVTQ09OVE8=");
        }
        else if (language == 1)
        {
            return LiteralText.blt("5FVQRVIgRElTQ09VTlQ=");
        }
        return LiteralText.blt("5MOaUEVSIERFU0NVRU5UTw==");
    }

    /// <summary>
    /// Only the fallback branch, reached by codes other than 0 and 1, passes a non-empty literal to
    /// LiteralText.blu; codes 0 and 1 pass empty ones.
    /// </summary>
    public static string GetLocalizedText19()
    {
        if (language == 0)
        {
            return LiteralText.blu("");
        }
        else if (language == 1)
        {
            return LiteralText.blu("");
        }
        return LiteralText.blu("f29tcHJhciBhbyBtZW5vcyAlYyBDYXJ0b24=");
    }

    /// <summary>
    /// Fills two placeholders in a template. Each branch builds the template, then replaces the
    /// first placeholder with first and, in that result, replaces the second placeholder with
    /// second; all three branches are the same expression, so the language code does not change the
    /// outcome. Because the second Replace runs on the already substituted text, a value of first
    /// that contains the second placeholder gets replaced too. string.Replace removes a match when
    /// the new value is null, so a null argument deletes its placeholder.
    /// </summary>
    public static string FormatTemplate(string first, string second)
    {
        if (language == 0)
        {
            // The order of the two Replace calls matters: swapping them would let text inside
            // second be matched against the first placeholder instead.
            return LiteralText.blv("").Replace(LiteralText.blv("02Q="), first).Replace(LiteralText.blv("02M="), second);
        }
        else if (language == 1)
        {
            return LiteralText.blv("").Replace(LiteralText.blv("02Q="), first).Replace(LiteralText.blv("02M="), second);
        }
        return LiteralText.blv("").Replace(LiteralText.blv("02Q="), first).Replace(LiteralText.blv("02M="), second);
    }

    /// <summary>
    /// All three branches pass the same empty literal to LiteralText.blw.
    /// </summary>
    public static string GetLocalizedText21()
    {
        if (language == 0)
        {
            return LiteralText.blw("");
        }
        else if (language == 1)
        {
            return LiteralText.blw("");
        }
        return LiteralText.blw("");
    }

    /// <summary>
    /// Only language 1 passes a non-empty literal to LiteralText.blx; code 0 and the fallback share
    /// an empty one.
    /// </summary>
    public static string GetLocalizedText22()
    {
        if (language == 0)
        {
            return LiteralText.blx("");
        }
        else if (language == 1)
        {
            return LiteralText.blx("wVVSUkVOVCBUSU1F");
        }
        return LiteralText.blx("");
    }

    /// <summary>
    /// Three different literals go to LiteralText.bly, one for each branch.
    /// </summary>
    public static string GetLocalizedText23()
    {
        if (language == 0)
        {
            return LiteralText.bly("Kk9SVEVJTw==");
        }
        else if (language == 1)
        {
            return LiteralText.bly("PVJBVw==");
        }
        return LiteralText.bly("PUVCVUpBUg==");
    }

    /// <summary>
    /// Each language branch hands LiteralText.blz a distinct literal.
    /// </summary>
    public static string GetLocalizedText24()
    {
        if (language == 0)
        {
            return LiteralText.blz("ulTDiQ==");
        }
        else if (language == 1)
        {
            return LiteralText.blz("rlAgVE8=");
        }
        return LiteralText.blz("s0FTVEE=");
    }

    /// <summary>
    /// Code 0 and the fallback pass two different non-empty literals to LiteralText.bma, while
    /// language 1 passes an empty one.
    /// </summary>
    public static string GetLocalizedText25()
    {
        if (language == 0)
        {
            return LiteralText.bma("3E9MQVM=");
        }
        else if (language == 1)
        {
            return LiteralText.bma("");
        }
        return LiteralText.bma("3E9MQQ==");
    }

    /// <summary>
    /// Only the language-0 branch gives LiteralText.bmb a non-empty literal.
    /// </summary>
    public static string GetLocalizedText26()
    {
        if (language == 0)
        {
            return LiteralText.bmb("U1LDk1hJTUEgUk9EQURB");
        }
        else if (language == 1)
        {
            return LiteralText.bmb("");
        }
        return LiteralText.bmb("");
    }

    /// <summary>
    /// Language 0 and the fallback pass different non-empty literals to LiteralText.bmc; code 1
    /// passes an empty one.
    /// </summary>
    public static string GetLocalizedText27()
    {
        if (language == 0)
        {
            return LiteralText.bmc("UU9EQURBIEFUVUFM");
        }
        else if (language == 1)
        {
            return LiteralText.bmc("");
        }
        return LiteralText.bmc("UU9OREEgQUNUVUFM");
    }

    /// <summary>
    /// Only codes other than 0 and 1 reach a non-empty literal for LiteralText.bmd.
    /// </summary>
    public static string GetLocalizedText28()
    {
        if (language == 0)
        {
            return LiteralText.bmd("");
        }
        else if (language == 1)
        {
            return LiteralText.bmd("");
        }
        return LiteralText.bmd("Z8O6bWVybyBkZSBib2xhcyBleHRyYcOtZGFzIA==");
    }

    /// <summary>
    /// The three branches pass the same empty literal to LiteralText.bme.
    /// </summary>
    public static string GetLocalizedText29()
    {
        if (language == 0)
        {
            return LiteralText.bme("");
        }
        else if (language == 1)
        {
            return LiteralText.bme("");
        }
        return LiteralText.bme("");
    }

    /// <summary>
    /// Language 0 and the fallback share one literal for LiteralText.bmf; only code 1 differs.
    /// </summary>
    public static string GetLocalizedText30()
    {
        if (language == 0)
        {
            return LiteralText.bmf("iEFMT1I=");
        }
        else if (language == 1)
        {
            return LiteralText.bmf("n01PVU5U");
        }
        return LiteralText.bmf("iEFMT1I=");
    }

    /// <summary>
    /// Each branch sends a different literal to LiteralText.bmg.
    /// </summary>
    public static string GetLocalizedText31()
    {
        if (language == 0)
        {
            return LiteralText.bmg("01VBTlRJREFERQ==");
        }
        else if (language == 1)
        {
            return LiteralText.bmg("w01PVU5U");
        }
        return LiteralText.bmg("wUFOVElEQUQ=");
    }

    /// <summary>
    /// Every branch passes one identical empty literal to LiteralText.bmh.
    /// </summary>
    public static string GetLocalizedText32()
    {
        if (language == 0)
        {
            return LiteralText.bmh("");
        }
        else if (language == 1)
        {
            return LiteralText.bmh("");
        }
        return LiteralText.bmh("");
    }

    /// <summary>
    /// Only language 1 hands LiteralText.bmi a non-empty literal.
    /// </summary>
    public static string GetLocalizedText33()
    {
        if (language == 0)
        {
            return LiteralText.bmi("");
        }
        else if (language == 1)
        {
            return LiteralText.bmi("iU9SVEVEIE5VTUJFUlM=");
        }
        return LiteralText.bmi("");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.bmj.
    /// </summary>
    public static string GetLocalizedText34()
    {
        if (language == 0)
        {
            return LiteralText.bmj("pVRFTsOHw4NP");
        }
        else if (language == 1)
        {
            return LiteralText.bmj("pVRURU5USU9O");
        }
        return LiteralText.bmj("pVRFTkNJw5NO");
    }

    /// <summary>
    /// Only the fallback passes a non-empty literal to LiteralText.bmk.
    /// </summary>
    public static string GetLocalizedText35()
    {
        if (language == 0)
        {
            return LiteralText.bmk("");
        }
        else if (language == 1)
        {
            return LiteralText.bmk("");
        }
        return LiteralText.bmk("aUFMT1IgREVMIFBSRU1JTyAx");
    }

    /// <summary>
    /// Only code 1 gives LiteralText.bml a non-empty literal.
    /// </summary>
    public static string GetLocalizedText36()
    {
        if (language == 0)
        {
            return LiteralText.bml("");
        }
        else if (language == 1)
        {
            return LiteralText.bml("YHJpemU=");
        }
        return LiteralText.bml("");
    }

    /// <summary>
    /// Positions 1, 2 and 3 get a language-dependent string through LiteralText.bmm, and in each of
    /// them language 0 and the fallback share a literal, so only code 1 differs. Any other position
    /// skips the language check and returns its plain decimal form: 4 gives "4", 0 gives "0", -2
    /// gives "-2".
    /// </summary>
    public static string GetCountWord(int position)
    {
        if (position == 1)
        {
            if (language == 0)
            {
                return LiteralText.bmm("x8K6");
            }
            else if (language == 1)
            {
                return LiteralText.bmm("x3N0");
            }
            return LiteralText.bmm("x8K6");
        }
        // Each position test returns before the next runs, so the order of these checks does not
        // change the result; a position matches at most one of them.
        if (position == 2)
        {
            if (language == 0)
            {
                return LiteralText.bmm("xMK6");
            }
            else if (language == 1)
            {
                return LiteralText.bmm("xHN0");
            }
            return LiteralText.bmm("xMK6");
        }
        if (position == 3)
        {
            if (language == 0)
            {
                return LiteralText.bmm("xcK6");
            }
            else if (language == 1)
            {
                return LiteralText.bmm("xXN0");
            }
            return LiteralText.bmm("xcK6");
        }
        // Reached for every position outside 1 to 3, with the same output for every language code.
        return position.ToString();
    }

    /// <summary>
    /// Only the fallback branch passes a non-empty literal to LiteralText.bmn.
    /// </summary>
    public static string GetLocalizedText38()
    {
        if (language == 0)
        {
            return LiteralText.bmn("");
        }
        else if (language == 1)
        {
            return LiteralText.bmn("");
        }
        return LiteralText.bmn("SkFMT1IgREVMIFBSRU1JTyAy");
    }

    /// <summary>
    /// Codes 0 and 1 pass empty literals to LiteralText.bmo; only other codes pass a non-empty one.
    /// </summary>
    public static string GetLocalizedText39()
    {
        if (language == 0)
        {
            return LiteralText.bmo("");
        }
        else if (language == 1)
        {
            return LiteralText.bmo("");
        }
        return LiteralText.bmo("lUFMT1IgREVMIFBSRU1JTyAz");
    }

    /// <summary>
    /// The three branches hand the same empty literal to LiteralText.bmp.
    /// </summary>
    public static string GetLocalizedText40()
    {
        if (language == 0)
        {
            return LiteralText.bmp("");
        }
        else if (language == 1)
        {
            return LiteralText.bmp("");
        }
        return LiteralText.bmp("");
    }

    /// <summary>
    /// Language 0 and the fallback pass different non-empty literals to LiteralText.bmq; code 1
    /// passes an empty one.
    /// </summary>
    public static string GetLocalizedText41()
    {
        if (language == 0)
        {
            return LiteralText.bmq("eE9EQURB");
        }
        else if (language == 1)
        {
            return LiteralText.bmq("");
        }
        return LiteralText.bmq("eE9OREE=");
    }

    /// <summary>
    /// As with the previous method, code 1 passes an empty literal to LiteralText.bmr while 0 and
    /// the fallback each pass their own.
    /// </summary>
    public static string GetLocalizedText42()
    {
        if (language == 0)
        {
            return LiteralText.bmr("RlJPUEFHQU5EQVM=");
        }
        else if (language == 1)
        {
            return LiteralText.bmr("");
        }
        return LiteralText.bmr("V05VTkNJT1M=");
    }

    /// <summary>
    /// Code 0 and the fallback share the identical literal for LiteralText.bms; language 1 differs.
    /// </summary>
    public static string GetLocalizedText43()
    {
        if (language == 0)
        {
            return LiteralText.bms("s0FUUk9DSU5BRE9SRVM=");
        }
        else if (language == 1)
        {
            return LiteralText.bms("sFBPTlNPUlM=");
        }
        return LiteralText.bms("s0FUUk9DSU5BRE9SRVM=");
    }

    /// <summary>
    /// Only language 0 passes a non-empty literal to LiteralText.bmt.
    /// </summary>
    public static string GetLocalizedText44()
    {
        if (language == 0)
        {
            return LiteralText.bmt("Rk9EQURBUyBFU1BFQ0lBSVM=");
        }
        else if (language == 1)
        {
            return LiteralText.bmt("");
        }
        return LiteralText.bmt("");
    }

    /// <summary>
    /// Each branch hands LiteralText.bmu a different literal.
    /// </summary>
    public static string GetLocalizedText45()
    {
        if (language == 0)
        {
            return LiteralText.bmu("+kFUQSBFIEhPUkE=");
        }
        else if (language == 1)
        {
            return LiteralText.bmu("+kFURSAmIFRJTUU=");
        }
        return LiteralText.bmu("+EVDSEEgWSBIT1JB");
    }

    /// <summary>
    /// All branches pass one empty literal to LiteralText.bmv.
    /// </summary>
    public static string GetLocalizedText46()
    {
        if (language == 0)
        {
            return LiteralText.bmv("");
        }
        else if (language == 1)
        {
            return LiteralText.bmv("");
        }
        return LiteralText.bmv("");
    }

    /// <summary>
    /// Language 0 passes an empty literal to LiteralText.bmw; code 1 and the fallback pass
    /// different non-empty ones.
    /// </summary>
    public static string GetLocalizedText47()
    {
        if (language == 0)
        {
            return LiteralText.bmw("");
        }
        else if (language == 1)
        {
            return LiteralText.bmw("yXN0IFBSSVpFCiBDYXJkIC0gV2lubmVyIE5hbWU=");
        }
        return LiteralText.bmw("q1JFTUlPIDIKIENhcnRvbiAtIE5vbWJyZQ==");
    }

    /// <summary>
    /// Only code 1 sends a non-empty literal to LiteralText.bmx.
    /// </summary>
    public static string GetLocalizedText48()
    {
        if (language == 0)
        {
            return LiteralText.bmx("");
        }
        else if (language == 1)
        {
            return LiteralText.bmx("WWFyZCAtIFdpbm5lciBOYW1l");
        }
        return LiteralText.bmx("");
    }

    /// <summary>
    /// Only language 0 sends a non-empty literal to LiteralText.bmy.
    /// </summary>
    public static string GetLocalizedText49()
    {
        if (language == 0)
        {
            return LiteralText.bmy("BZpMVElNQVMgUk9EQURBUw==");
        }
        else if (language == 1)
        {
            return LiteralText.bmy("");
        }
        return LiteralText.bmy("");
    }

    /// <summary>
    /// Only the fallback sends a non-empty literal to LiteralText.bmz.
    /// </summary>
    public static string GetLocalizedText50()
    {
        if (language == 0)
        {
            return LiteralText.bmz("");
        }
        else if (language == 1)
        {
            return LiteralText.bmz("");
        }
        return LiteralText.bmz("CkFSVE9OIERFIEdBTkFET1I=");
    }

    /// <summary>
    /// Code 0 and the fallback pass different non-empty literals to LiteralText.bna; language 1
    /// passes an empty one.
    /// </summary>
    public static string GetLocalizedText51()
    {
        if (language == 0)
        {
            return LiteralText.bna("pEFSVEVMQVMgR0FOSEFET1JBUw==");
        }
        else if (language == 1)
        {
            return LiteralText.bna("");
        }
        return LiteralText.bna("pEFSVE9OIERFIEdBTkFET1JFUw==");
    }

    /// <summary>
    /// Same branch layout as the previous method: code 1 gives LiteralText.bnb an empty literal,
    /// the others their own.
    /// </summary>
    public static string GetLocalizedText52()
    {
        if (language == 0)
        {
            return LiteralText.bnb("e09BIFNPUlRF");
        }
        else if (language == 1)
        {
            return LiteralText.bnb("");
        }
        return LiteralText.bnb("e1VFTkEgU1VFUlRF");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.bnc, one per branch.
    /// </summary>
    public static string GetLocalizedText53()
    {
        if (language == 0)
        {
            return LiteralText.bnc("mEVNIFJPREFEQVM=");
        }
        else if (language == 1)
        {
            return LiteralText.bnc("hU8gUk9VTkRT");
        }
        return LiteralText.bnc("mElOIFJPTkRBUw==");
    }

    /// <summary>
    /// Language 0 passes an empty literal to LiteralText.bnd; code 1 and the fallback each pass a
    /// different non-empty one.
    /// </summary>
    public static string GetLocalizedText54()
    {
        if (language == 0)
        {
            return LiteralText.bnd("");
        }
        else if (language == 1)
        {
            return LiteralText.bnd("GEVXIFJPVU5EIFNPT04=");
        }
        return LiteralText.bnd("GFVFVkEgUk9OREEgREVOVFJPIERFIFBPVUNP");
    }

    /// <summary>
    /// Each branch hands LiteralText.bne its own literal.
    /// </summary>
    public static string GetLocalizedText55()
    {
        if (language == 0)
        {
            return LiteralText.bne("HE9SVEVBTkRP");
        }
        else if (language == 1)
        {
            return LiteralText.bne("HE9SVElORw==");
        }
        return LiteralText.bne("AFJERU5BTkRP");
    }

    /// <summary>
    /// Codes 0 and 1 pass different non-empty literals to LiteralText.bnf, and the fallback passes
    /// an empty one.
    /// </summary>
    public static string GetLocalizedText56()
    {
        if (language == 0)
        {
            return LiteralText.bnf("RkVNIFJFR0lTVFJP");
        }
        else if (language == 1)
        {
            return LiteralText.bnf("W08gUkVDT1JEUw==");
        }
        return LiteralText.bnf("");
    }

    /// <summary>
    /// The three branches give LiteralText.bng one identical empty literal.
    /// </summary>
    public static string GetLocalizedText57()
    {
        if (language == 0)
        {
            return LiteralText.bng("");
        }
        else if (language == 1)
        {
            return LiteralText.bng("");
        }
        return LiteralText.bng("");
    }

    /// <summary>
    /// Every branch passes the same empty literal to LiteralText.bnh.
    /// </summary>
    public static string GetLocalizedText58()
    {
        if (language == 0)
        {
            return LiteralText.bnh("");
        }
        else if (language == 1)
        {
            return LiteralText.bnh("");
        }
        return LiteralText.bnh("");
    }

    /// <summary>
    /// All branches hand LiteralText.bni the same empty literal.
    /// </summary>
    public static string GetLocalizedText59()
    {
        if (language == 0)
        {
            return LiteralText.bni("");
        }
        else if (language == 1)
        {
            return LiteralText.bni("");
        }
        return LiteralText.bni("");
    }

    /// <summary>
    /// One empty literal goes to LiteralText.bnj whichever branch runs.
    /// </summary>
    public static string GetLocalizedText60()
    {
        if (language == 0)
        {
            return LiteralText.bnj("");
        }
        else if (language == 1)
        {
            return LiteralText.bnj("");
        }
        return LiteralText.bnj("");
    }

    /// <summary>
    /// Each language code sends a different literal to LiteralText.bnk.
    /// </summary>
    public static string GetLocalizedText61()
    {
        if (language == 0)
        {
            return LiteralText.bnk("ZU9WQSBST0RBREEgRU06IA==");
        }
        else if (language == 1)
        {
            return LiteralText.bnk("ZUVXIFJPVU5EIE9OIA==");
        }
        return LiteralText.bnk("ZVVFVkEgUk9VTkRBIEVOIA==");
    }

    /// <summary>
    /// Language 0 and the fallback share a literal for LiteralText.bnl; only code 1 differs.
    /// </summary>
    public static string GetLocalizedText62()
    {
        if (language == 0)
        {
            return LiteralText.bnl("W0lOVVRP");
        }
        else if (language == 1)
        {
            return LiteralText.bnl("W0lOVVRF");
        }
        return LiteralText.bnl("W0lOVVRP");
    }

    /// <summary>
    /// Same pattern for LiteralText.bnm: code 0 and the fallback match, code 1 differs.
    /// </summary>
    public static string GetLocalizedText63()
    {
        if (language == 0)
        {
            return LiteralText.bnm("NUlOVVRPUw==");
        }
        else if (language == 1)
        {
            return LiteralText.bnm("NUlOVVRFUw==");
        }
        return LiteralText.bnm("NUlOVVRPUw==");
    }

    /// <summary>
    /// LiteralText.bnn gets the same literal for code 0 and the fallback, a different one for code
    /// 1.
    /// </summary>
    public static string GetLocalizedText64()
    {
        if (language == 0)
        {
            return LiteralText.bnn("PU9SQVM=");
        }
        else if (language == 1)
        {
            return LiteralText.bnn("PU9VUlM=");
        }
        return LiteralText.bnn("PU9SQVM=");
    }

    /// <summary>
    /// Code 0 and the fallback pass one literal to LiteralText.bno; language 1 passes another.
    /// </summary>
    public static string GetLocalizedText65()
    {
        if (language == 0)
        {
            return LiteralText.bno("7k9SQQ==");
        }
        else if (language == 1)
        {
            return LiteralText.bno("7k9VUg==");
        }
        return LiteralText.bno("7k9SQQ==");
    }

    /// <summary>
    /// Only language 0 gives LiteralText.bnp a non-empty literal.
    /// </summary>
    public static string GetLocalizedText66()
    {
        if (language == 0)
        {
            return LiteralText.bnp("m0VGQVpFUiBKT0dBREE/");
        }
        else if (language == 1)
        {
            return LiteralText.bnp("");
        }
        return LiteralText.bnp("");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.bnq.
    /// </summary>
    public static string GetLocalizedText67()
    {
        if (language == 0)
        {
            return LiteralText.bnq("M0FJUg==");
        }
        else if (language == 1)
        {
            return LiteralText.bnq("JVhJVA==");
        }
        return LiteralText.bnq("M0FMSVI=");
    }

    /// <summary>
    /// Each branch hands LiteralText.bnr a different literal.
    /// </summary>
    public static string GetLocalizedText68()
    {
        if (language == 0)
        {
            return LiteralText.bnr("G0pVREE=");
        }
        else if (language == 1)
        {
            return LiteralText.bnr("EkVMUA==");
        }
        return LiteralText.bnr("G1lVREE/");
    }

    /// <summary>
    /// Only code 1 passes a non-empty literal to LiteralText.bns.
    /// </summary>
    public static string GetLocalizedText69()
    {
        if (language == 0)
        {
            return LiteralText.bns("");
        }
        else if (language == 1)
        {
            return LiteralText.bns("+1VZIENBUkQ=");
        }
        return LiteralText.bns("");
    }

    /// <summary>
    /// Only code 1 passes a non-empty literal to LiteralText.bnt.
    /// </summary>
    public static string GetLocalizedText70()
    {
        if (language == 0)
        {
            return LiteralText.bnt("");
        }
        else if (language == 1)
        {
            return LiteralText.bnt("YlVZIENBUkRT");
        }
        return LiteralText.bnt("");
    }

    /// <summary>
    /// Code 0 and the fallback share a literal for LiteralText.bnu; language 1 differs.
    /// </summary>
    public static string GetLocalizedText71()
    {
        if (language == 0)
        {
            return LiteralText.bnu("wk9NUFJBUg==");
        }
        else if (language == 1)
        {
            return LiteralText.bnu("w1VZ");
        }
        return LiteralText.bnu("wk9NUFJBUg==");
    }

    /// <summary>
    /// Three different literals go to LiteralText.bnv.
    /// </summary>
    public static string GetLocalizedText72()
    {
        if (language == 0)
        {
            return LiteralText.bnv("TkFSVEVMQVMgUFJPR1JBTUFEQVM=");
        }
        else if (language == 1)
        {
            return LiteralText.bnv("XkNIRURVTEVEIENBUkRT");
        }
        return LiteralText.bnv("TkFSVE9OUyBQUk9HUkFNQURBUw==");
    }

    /// <summary>
    /// Each branch sends LiteralText.bnw its own literal.
    /// </summary>
    public static string GetLocalizedText73()
    {
        if (language == 0)
        {
            return LiteralText.bnw("6iBST0RBREEgVkFJIENPTUXDh0FSIEVNOg==");
        }
        else if (language == 1)
        {
            return LiteralText.bnw("/0hFIFJPVU5EIFdJTEwgQkVHSU4gQVQ6");
        }
        return LiteralText.bnw("50EgUk9OREEgRU1QRVpBUsOBIEVOOg==");
    }

    /// <summary>
    /// Language 0 and the fallback pass the identical literal to LiteralText.bnx; code 1 differs.
    /// </summary>
    public static string GetLocalizedText74()
    {
        if (language == 0)
        {
            return LiteralText.bnx("YFJFUEFSQU5ETy4uLg==");
        }
        else if (language == 1)
        {
            return LiteralText.bnx("YFJFUEFSSU5HLi4u");
        }
        return LiteralText.bnx("YFJFUEFSQU5ETy4uLg==");
    }

    /// <summary>
    /// All three branches pass one empty literal to LiteralText.bny.
    /// </summary>
    public static string GetLocalizedText75()
    {
        if (language == 0)
        {
            return LiteralText.bny("");
        }
        else if (language == 1)
        {
            return LiteralText.bny("");
        }
        return LiteralText.bny("");
    }

    /// <summary>
    /// Here codes 0 and 1 share a literal for LiteralText.bnz, and only the fallback differs, the
    /// reverse of most pairings in this class.
    /// </summary>
    public static string GetLocalizedText76()
    {
        if (language == 0)
        {
            return LiteralText.bnz("9ks=");
        }
        else if (language == 1)
        {
            return LiteralText.bnz("9ks=");
        }
        return LiteralText.bnz("9mtheT8=");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.boa.
    /// </summary>
    public static string GetLocalizedText77()
    {
        if (language == 0)
        {
            return LiteralText.boa("lVDDh8OVRVM=");
        }
        else if (language == 1)
        {
            return LiteralText.boa("lVBUSU9OUw==");
        }
        return LiteralText.boa("lVBDSU9ORVM=");
    }

    /// <summary>
    /// Code 0 and the fallback share the literal for LiteralText.bob; language 1 has its own.
    /// </summary>
    public static string GetLocalizedText78()
    {
        if (language == 0)
        {
            return LiteralText.bob("BEFOQ0VMQVI=");
        }
        else if (language == 1)
        {
            return LiteralText.bob("BEFOQ0VM");
        }
        return LiteralText.bob("BEFOQ0VMQVI=");
    }

    /// <summary>
    /// Codes 0 and 1 pass different non-empty literals to LiteralText.boc, while the fallback
    /// passes an empty one.
    /// </summary>
    public static string GetLocalizedText79()
    {
        if (language == 0)
        {
            return LiteralText.boc("o1BPU1RB");
        }
        else if (language == 1)
        {
            return LiteralText.boc("oEVU");
        }
        return LiteralText.boc("");
    }

    /// <summary>
    /// Each branch hands LiteralText.bod a different literal.
    /// </summary>
    public static string GetLocalizedText80()
    {
        if (language == 0)
        {
            return LiteralText.bod("s0FOSE9V");
        }
        else if (language == 1)
        {
            return LiteralText.bod("o09O");
        }
        return LiteralText.bod("s0FOTw==");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.boe.
    /// </summary>
    public static string GetLocalizedText81()
    {
        if (language == 0)
        {
            return LiteralText.boe("KVLDiURJVE9T");
        }
        else if (language == 1)
        {
            return LiteralText.boe("KVJFRElUUw==");
        }
        return LiteralText.boe("KVJFRElUT1M=");
    }

    /// <summary>
    /// Code 0 and the fallback pass different non-empty literals to LiteralText.bof; language 1
    /// passes an empty one.
    /// </summary>
    public static string GetLocalizedText82()
    {
        if (language == 0)
        {
            return LiteralText.bof("K09EQURBOg==");
        }
        else if (language == 1)
        {
            return LiteralText.bof("");
        }
        return LiteralText.bof("K09OREE6");
    }

    /// <summary>
    /// Same layout: code 1 sends LiteralText.bog an empty literal, codes 0 and the fallback their
    /// own.
    /// </summary>
    public static string GetLocalizedText83()
    {
        if (language == 0)
        {
            return LiteralText.bog("S0VDSEFS");
        }
        else if (language == 1)
        {
            return LiteralText.bog("");
        }
        return LiteralText.bog("TkVSUkFS");
    }

    /// <summary>
    /// Language 0 passes an empty literal to LiteralText.boh; code 1 and the fallback pass
    /// different non-empty ones.
    /// </summary>
    public static string GetLocalizedText84()
    {
        if (language == 0)
        {
            return LiteralText.boh("");
        }
        else if (language == 1)
        {
            return LiteralText.boh("cUhBTkdFIFBBU1NXT1JE");
        }
        return LiteralText.boh("cUFNQklBIExBIENPTlRSQVNFw5FB");
    }

    /// <summary>
    /// Only code 1 passes a non-empty literal to LiteralText.boi.
    /// </summary>
    public static string GetLocalizedText85()
    {
        if (language == 0)
        {
            return LiteralText.boi("");
        }
        else if (language == 1)
        {
            return LiteralText.boi("VU9WRU1FTlQ=");
        }
        return LiteralText.boi("");
    }

    /// <summary>
    /// Only the fallback passes a non-empty literal to LiteralText.boj.
    /// </summary>
    public static string GetLocalizedText86()
    {
        if (language == 0)
        {
            return LiteralText.boj("");
        }
        else if (language == 1)
        {
            return LiteralText.boj("");
        }
        return LiteralText.boj("fMOBTENVTE8=");
    }

    /// <summary>
    /// Each branch gives LiteralText.bok a different literal.
    /// </summary>
    public static string GetLocalizedText87()
    {
        if (language == 0)
        {
            return LiteralText.bok("oEVMw5NHSU8=");
        }
        else if (language == 1)
        {
            return LiteralText.bok("pUFUQ0g=");
        }
        return LiteralText.bok("oEVMT0o=");
    }

    /// <summary>
    /// Code 0 and the fallback pass different non-empty literals to LiteralText.bol; code 1 passes
    /// an empty one.
    /// </summary>
    public static string GetLocalizedText88()
    {
        if (language == 0)
        {
            return LiteralText.bol("c09OU1VMVEFSIENBUlRFTEE=");
        }
        else if (language == 1)
        {
            return LiteralText.bol("");
        }
        return LiteralText.bol("c09OU1VMVEFSIENBUlRPTg==");
    }

    /// <summary>
    /// Language 0 and the fallback share the literal for LiteralText.bom; only code 1 differs.
    /// </summary>
    public static string GetLocalizedText89()
    {
        if (language == 0)
        {
            return LiteralText.bom("Lk9OU1VMVEFS");
        }
        else if (language == 1)
        {
            return LiteralText.bom("Lk9OU1VMVA==");
        }
        return LiteralText.bom("Lk9OU1VMVEFS");
    }

    /// <summary>
    /// Code 0 and the fallback pass their own non-empty literals to LiteralText.bon; language 1
    /// passes an empty one.
    /// </summary>
    public static string GetLocalizedText90()
    {
        if (language == 0)
        {
            return LiteralText.bon("6kVOSEEgQVRVQUw=");
        }
        else if (language == 1)
        {
            return LiteralText.bon("");
        }
        return LiteralText.bon("+k9OVFJBU0XDkUEgQUNUVUFM");
    }

    /// <summary>
    /// Only code 1 sends a non-empty literal to LiteralText.boo.
    /// </summary>
    public static string GetLocalizedText91()
    {
        if (language == 0)
        {
            return LiteralText.boo("");
        }
        else if (language == 1)
        {
            return LiteralText.boo("30VXIFBBU1NXT1JE");
        }
        return LiteralText.boo("");
    }

    /// <summary>
    /// All three branches pass one empty literal to LiteralText.bop.
    /// </summary>
    public static string GetLocalizedText92()
    {
        if (language == 0)
        {
            return LiteralText.bop("");
        }
        else if (language == 1)
        {
            return LiteralText.bop("");
        }
        return LiteralText.bop("");
    }

    /// <summary>
    /// Code 0 and the fallback share a literal for LiteralText.boq; language 1 differs.
    /// </summary>
    public static string GetLocalizedText93()
    {
        if (language == 0)
        {
            return LiteralText.boq("2UU=");
        }
        else if (language == 1)
        {
            return LiteralText.boq("21JPTQ==");
        }
        return LiteralText.boq("2UU=");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.bor.
    /// </summary>
    public static string GetLocalizedText94()
    {
        if (language == 0)
        {
            return LiteralText.bor("31TDiQ==");
        }
        else if (language == 1)
        {
            return LiteralText.bor("yk8=");
        }
        return LiteralText.bor("1kFTVEE=");
    }

    /// <summary>
    /// Each branch hands LiteralText.bos a different literal.
    /// </summary>
    public static string GetLocalizedText95()
    {
        if (language == 0)
        {
            return LiteralText.bos("7UFUQQ==");
        }
        else if (language == 1)
        {
            return LiteralText.bos("7UFURQ==");
        }
        return LiteralText.bos("70VDSEE=");
    }

    /// <summary>
    /// Language 0 and the fallback pass the same literal to LiteralText.bot; code 1 differs.
    /// </summary>
    public static string GetLocalizedText96()
    {
        if (language == 0)
        {
            return LiteralText.bot("eU9ORklSTUFS");
        }
        else if (language == 1)
        {
            return LiteralText.bot("eU9ORklSTQ==");
        }
        return LiteralText.bot("eU9ORklSTUFS");
    }

    /// <summary>
    /// Code 0 and the fallback share a literal for LiteralText.bou; only language 1 differs.
    /// </summary>
    public static string GetLocalizedText97()
    {
        if (language == 0)
        {
            return LiteralText.bou("9kFMT1I=");
        }
        else if (language == 1)
        {
            return LiteralText.bou("9kFMVUU=");
        }
        return LiteralText.bou("9kFMT1I=");
    }

    /// <summary>
    /// Language 0 passes an empty literal to LiteralText.bov; code 1 and the fallback pass
    /// different non-empty ones.
    /// </summary>
    public static string GetLocalizedText98()
    {
        if (language == 0)
        {
            return LiteralText.bov("");
        }
        else if (language == 1)
        {
            return LiteralText.bov("3EVTQ1JJUFRJT04=");
        }
        return LiteralText.bov("3EVTQ1JJUENJw5NO");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.bow.
    /// </summary>
    public static string GetLocalizedText99()
    {
        if (language == 0)
        {
            return LiteralText.bow("cEHDjURB");
        }
        else if (language == 1)
        {
            return LiteralText.bow("bFVUUFVU");
        }
        return LiteralText.bow("cEFMSURB");
    }

    /// <summary>
    /// Code 0 and the fallback share the literal for LiteralText.box; language 1 has its own.
    /// </summary>
    public static string GetLocalizedText100()
    {
        if (language == 0)
        {
            return LiteralText.box("ak5UUkFEQQ==");
        }
        else if (language == 1)
        {
            return LiteralText.box("Zk5QVVQ=");
        }
        return LiteralText.box("ak5UUkFEQQ==");
    }

    /// <summary>
    /// Each branch sends LiteralText.boy a different literal.
    /// </summary>
    public static string GetLocalizedText101()
    {
        if (language == 0)
        {
            return LiteralText.boy("OFRVQUxJWkFS");
        }
        else if (language == 1)
        {
            return LiteralText.boy("LFBEQVRF");
        }
        return LiteralText.boy("OENUVUFMSVpBUg==");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.boz.
    /// </summary>
    public static string GetLocalizedText102()
    {
        if (language == 0)
        {
            return LiteralText.boz("hGFydGVsYXM=");
        }
        else if (language == 1)
        {
            return LiteralText.boz("hGFyZHM=");
        }
        return LiteralText.boz("hGFydG9ucw==");
    }

    /// <summary>
    /// Each language code hands LiteralText.bpa its own literal.
    /// </summary>
    public static string GetLocalizedText103()
    {
        if (language == 0)
        {
            return LiteralText.bpa("m2FydGVsYQ==");
        }
        else if (language == 1)
        {
            return LiteralText.bpa("m2FyZA==");
        }
        return LiteralText.bpa("m2FydG9u");
    }

    /// <summary>
    /// Only the fallback passes a non-empty literal to LiteralText.bpb.
    /// </summary>
    public static string GetLocalizedText104()
    {
        if (language == 0)
        {
            return LiteralText.bpb("");
        }
        else if (language == 1)
        {
            return LiteralText.bpb("");
        }
        return LiteralText.bpb("y2Fsb3IgZGUgQXB1ZXN0YQ==");
    }

    /// <summary>
    /// All branches pass one empty literal to LiteralText.bpc.
    /// </summary>
    public static string GetLocalizedText105()
    {
        if (language == 0)
        {
            return LiteralText.bpc("");
        }
        else if (language == 1)
        {
            return LiteralText.bpc("");
        }
        return LiteralText.bpc("");
    }

    /// <summary>
    /// All branches pass one empty literal to LiteralText.bpd.
    /// </summary>
    public static string GetLocalizedText106()
    {
        if (language == 0)
        {
            return LiteralText.bpd("");
        }
        else if (language == 1)
        {
            return LiteralText.bpd("");
        }
        return LiteralText.bpd("");
    }

    /// <summary>
    /// Only code 1 gives LiteralText.bpe a non-empty literal.
    /// </summary>
    public static string GetLocalizedText107()
    {
        if (language == 0)
        {
            return LiteralText.bpe("");
        }
        else if (language == 1)
        {
            return LiteralText.bpe("IWV0IFByb2ZpdA==");
        }
        return LiteralText.bpe("");
    }

    /// <summary>
    /// Three different literals go to LiteralText.bpf.
    /// </summary>
    public static string GetLocalizedText108()
    {
        if (language == 0)
        {
            return LiteralText.bpf("eE9EQURBIFBST0dSQU1BREE=");
        }
        else if (language == 1)
        {
            return LiteralText.bpf("eUNIRURVTEVEIFJPVU5E");
        }
        return LiteralText.bpf("eE9OREEgUFJPR1JBTUFEQQ==");
    }

    /// <summary>
    /// Every branch passes the same empty literal to LiteralText.bpg.
    /// </summary>
    public static string GetLocalizedText109()
    {
        if (language == 0)
        {
            return LiteralText.bpg("");
        }
        else if (language == 1)
        {
            return LiteralText.bpg("");
        }
        return LiteralText.bpg("");
    }

    /// <summary>
    /// Here code 1 and the fallback share a literal for LiteralText.bph, and only language 0
    /// differs.
    /// </summary>
    public static string GetLocalizedText110()
    {
        if (language == 0)
        {
            return LiteralText.bph("M2x1YmU=");
        }
        else if (language == 1)
        {
            return LiteralText.bph("M2x1Yg==");
        }
        return LiteralText.bph("M2x1Yg==");
    }

    /// <summary>
    /// All three branches pass one empty literal to LiteralText.bpi.
    /// </summary>
    public static string GetLocalizedText111()
    {
        if (language == 0)
        {
            return LiteralText.bpi("");
        }
        else if (language == 1)
        {
            return LiteralText.bpi("");
        }
        return LiteralText.bpi("");
    }

    /// <summary>
    /// Only language 0 passes a non-empty literal to LiteralText.bpj.
    /// </summary>
    public static string GetLocalizedText112()
    {
        if (language == 0)
        {
            return LiteralText.bpj("GWVuaGE=");
        }
        else if (language == 1)
        {
            return LiteralText.bpj("");
        }
        return LiteralText.bpj("");
    }

    /// <summary>
    /// Only code 1 passes a non-empty literal to LiteralText.bpk.
    /// </summary>
    public static string GetLocalizedText113()
    {
        if (language == 0)
        {
            return LiteralText.bpk("");
        }
        else if (language == 1)
        {
            return LiteralText.bpk("iGF2ZQ==");
        }
        return LiteralText.bpk("");
    }

    /// <summary>
    /// Each branch hands LiteralText.bpl the same empty literal.
    /// </summary>
    public static string GetLocalizedText114()
    {
        if (language == 0)
        {
            return LiteralText.bpl("");
        }
        else if (language == 1)
        {
            return LiteralText.bpl("");
        }
        return LiteralText.bpl("");
    }

    /// <summary>
    /// Each branch hands LiteralText.bpm the same empty literal.
    /// </summary>
    public static string GetLocalizedText115()
    {
        if (language == 0)
        {
            return LiteralText.bpm("");
        }
        else if (language == 1)
        {
            return LiteralText.bpm("");
        }
        return LiteralText.bpm("");
    }

    /// <summary>
    /// One empty literal goes to LiteralText.bpn in every branch.
    /// </summary>
    public static string GetLocalizedText116()
    {
        if (language == 0)
        {
            return LiteralText.bpn("");
        }
        else if (language == 1)
        {
            return LiteralText.bpn("");
        }
        return LiteralText.bpn("");
    }

    /// <summary>
    /// One empty literal goes to LiteralText.bpo in every branch.
    /// </summary>
    public static string GetLocalizedText117()
    {
        if (language == 0)
        {
            return LiteralText.bpo("");
        }
        else if (language == 1)
        {
            return LiteralText.bpo("");
        }
        return LiteralText.bpo("");
    }

    /// <summary>
    /// Only code 1 gives LiteralText.bpp a non-empty literal.
    /// </summary>
    public static string GetLocalizedText118()
    {
        if (language == 0)
        {
            return LiteralText.bpp("");
        }
        else if (language == 1)
        {
            return LiteralText.bpp("blJFVklPVVM=");
        }
        return LiteralText.bpp("");
    }

    /// <summary>
    /// Three distinct literals go to LiteralText.bpq.
    /// </summary>
    public static string GetLocalizedText119()
    {
        if (language == 0)
        {
            return LiteralText.bpq("PVLDk1hJTU8=");
        }
        else if (language == 1)
        {
            return LiteralText.bpq("I0VYVA==");
        }
        return LiteralText.bpq("PklHVUlFTlRF");
    }

    /// <summary>
    /// Only the fallback passes a non-empty literal to LiteralText.bpr; codes 0 and 1 pass empty
    /// ones.
    /// </summary>
    public static string GetLocalizedText120()
    {
        if (language == 0)
        {
            return LiteralText.bpr("");
        }
        else if (language == 1)
        {
            return LiteralText.bpr("");
        }
        return LiteralText.bpr("+cK6IFJFQUxJWkEgVFUgUkVHSVNUUk8gQ09OIE5VRVNUUk8gRElTVFJJQlVJRE9SIEFVVE9SSVpBRE8gWSBBR1JFR0EgQ1LDiURJVE9T");
    }

    /// <summary>
    /// Only language 0 passes a non-empty literal to LiteralText.bps.
    /// </summary>
    public static string GetLocalizedText121()
    {
        if (language == 0)
        {
            return LiteralText.bps("I8KwIElOU1RBTEUgTk9TU08gQVBMSUNBVElWTywgUEVMTyBHT09HTEUgUExBWVNUT1JFIE9VIFBFTE8gUVJDT0RFIERJU1BPTklWw4lMIEVNICBOT1NTT1MgUE9OVE9TIERFIFZFTkRBUyBBVVRPUklaQURPUw==");
        }
        else if (language == 1)
        {
            return LiteralText.bps("");
        }
        return LiteralText.bps("");
    }

    /// <summary>
    /// Only code 1 passes a non-empty literal to LiteralText.bpt.
    /// </summary>
    public static string GetLocalizedText122()
    {
        if (language == 0)
        {
            return LiteralText.bpt("");
        }
        else if (language == 1)
        {
            return LiteralText.bpt("9nRoIExPR0lOIFRPIFlPVVIgVVNFUiBBQ0NPVU5ULCBBUyBTSE9XUyBUSEUgSU1BR0UgU0lERQ==");
        }
        return LiteralText.bpt("");
    }

    /// <summary>
    /// All branches pass one empty literal to LiteralText.bpu.
    /// </summary>
    public static string GetLocalizedText123()
    {
        if (language == 0)
        {
            return LiteralText.bpu("");
        }
        else if (language == 1)
        {
            return LiteralText.bpu("");
        }
        return LiteralText.bpu("");
    }

    /// <summary>
    /// Only language 0 sends a non-empty literal to LiteralText.bpv.
    /// </summary>
    public static string GetLocalizedText124()
    {
        if (language == 0)
        {
            return LiteralText.bpv("rsK6IEFDT01QQU5IRSBPIFNPUlRFSU8gRE8gTsOaTUVST1MgTkVTVEUgUEFJTsOJTC4gT1MgTlVNRVJPUyBTw4NPIE1BUkNBRE9TIEFVVE9Nw4FUSUNBTUVOVEUgRU0gU1VBKFMpIENBUlRFTEEoUyk=");
        }
        else if (language == 1)
        {
            return LiteralText.bpv("");
        }
        return LiteralText.bpv("");
    }

    /// <summary>
    /// Code 0 and the fallback pass different non-empty literals to LiteralText.bpw, while language
    /// 1 passes an empty one.
    /// </summary>
    public static string GetLocalizedText125()
    {
        if (language == 0)
        {
            return LiteralText.bpw("qMKwIEFDT01QQU5IRSBBIE1BUkNBw4fDg08gREUgU1VBKFMpIENBUlRFTEEoUykgRU0gVEVNUE8gUkVBTC4KCjfCsCBIw4FWRU5ETyBNQUlTIERFIFVNQSBDQVJURUxBIEVMQVMgU0VSw4NPIE9SR0FOSVpBREFTIEFVVE9Nw4FUSUNBTUVOVEUgUE9SIE9SREVNIERFIFBPU1NJQklMSURBREUgREUgUFJFTUlBw4fDg08uCgo4wrAgU09NRU5URSBBUyAzMCBNRUxIT1JFUyBDQVJURUxBUyBTRVLDg08gTU9TVFJBREFTIE5FU1NBIFRFTEEu");
        }
        else if (language == 1)
        {
            return LiteralText.bpw("");
        }
        return LiteralText.bpw("qCDCsCBTSUdBIEVMIE1BUkNBRE8gREUgU1UgKFMpIFRBUkpFVEEgKFMpIEVOIFRJRU1QTyBSRUFMLgoKNyDCsCBDT04gTcOBUyBERSBVTkEgVEFSSkVUQSwgU0UgT1JHQU5JWkFSw4FOIEFVVE9Nw4FUSUNBTUVOVEUgUE9SIE9SREVOIERFIFBPU0lCSUxJREFEIERFIFBSRU1JT1MuCgo4IMKwIFPDk0xPIExBUyAzMCBNRUpPUkVTIFRBUkpFVEFTIFNFIE1PU1RSQVLDgU4gRU4gRVNUQSBQQU5UQUxMQS4=");
    }

    /// <summary>
    /// The three branches give LiteralText.bpx one identical empty literal.
    /// </summary>
    public static string GetLocalizedText126()
    {
        if (language == 0)
        {
            return LiteralText.bpx("");
        }
        else if (language == 1)
        {
            return LiteralText.bpx("");
        }
        return LiteralText.bpx("");
    }

    /// <summary>
    /// The three branches give LiteralText.bpy one identical empty literal.
    /// </summary>
    public static string GetLocalizedText127()
    {
        if (language == 0)
        {
            return LiteralText.bpy("");
        }
        else if (language == 1)
        {
            return LiteralText.bpy("");
        }
        return LiteralText.bpy("");
    }

    /// <summary>
    /// Every branch passes the same empty literal to LiteralText.bpz.
    /// </summary>
    public static string GetLocalizedText128()
    {
        if (language == 0)
        {
            return LiteralText.bpz("");
        }
        else if (language == 1)
        {
            return LiteralText.bpz("");
        }
        return LiteralText.bpz("");
    }

    /// <summary>
    /// Only codes other than 0 and 1 reach a non-empty literal for LiteralText.bqa; codes 0 and 1
    /// pass empty ones.
    /// </summary>
    public static string GetLocalizedText129()
    {
        if (language == 0)
        {
            return LiteralText.bqa("");
        }
        else if (language == 1)
        {
            return LiteralText.bqa("");
        }
        return LiteralText.bqa("zDMgwrAgQ1VBTkRPIFRJRU5FIFNVRVJURSBTRSBNT1NUUkFSw4EgVU4gUFJFTUlPIEVOIExBIFBBTlRBTExBIERFU1RBQ0FEQSwgSU5GT1JNQU5ETyBFTCBOT01CUkUgREVMIChTKSBHQU5BRE9SIChTKSwgTsOaTUVSTyAoUykgREUgU0VSSUUgREUgTEEgKFMpIFRBUkpFVEEgKFMpIFkgRUwgVkFMT1IgREVMIFBSRU1JTwoKMTUgwrAgRUwgUFJFTUlPIFNFIFBBR0FSw4EgQUwgR0FOQURPUiAoUykgRU4gRUwgTUlTTU8gTFVHQVIgRE9OREUgU0UgQ09NUFJBUk9OIExPUyBDUsOJRElUT1M=");
    }

    // Use this for initialization
    private void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }
}
