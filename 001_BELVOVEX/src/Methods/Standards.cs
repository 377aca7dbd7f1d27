/*
 * Builds a lookup from readable language labels to short language codes, fills a WinForms ComboBox
 * with those labels, and later turns a chosen or typed label back into its code.
 * InitializeISO6392Combo must run first: it creates the shared static dictionary, loads every
 * entry, then clears the combo and refills it from the dictionary's keys. GetISO369Value reads
 * that same dictionary and returns the mapped code for a known label, or hands the input back
 * unchanged when the label is not in the table. The map is one static field, so every combo set up
 * through this class shares it, and each new initialization replaces it with a freshly built copy.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace BELVOVEX.Methods
{
    /// <summary>
    /// Holds only static members and keeps no per-instance state, so any form can call it without
    /// creating an object; the one piece of shared state is the static dictionary below.
    /// </summary>
    public class Standards
    {
        /// <summary>
        /// Maps display label to code, for example "English (en)" to "en". It stays null until
        /// InitializeISO6392Combo runs, and GetISO369Value dereferences it directly, so the lookup
        /// depends on that call having happened first. Keys must be unique, but values need not be:
        /// several labels deliberately map to the same code.
        /// </summary>
        private static Dictionary<string, string> m_ISO6392 = null;

        /// <summary>
        /// Rebuilds the label-to-code table and shows its labels in the given combo. The comboBox
        /// argument is used without a null check, so it must be a real control. Dictionary.Add
        /// throws ArgumentException on a repeated key, so any label added to this list must differ
        /// from every other label, even when its code repeats one already present.
        /// </summary>
        public static void InitializeISO6392Combo(ComboBox comboBox)
        {
            // A new dictionary is created on every call, not only the first. If the old one were
            // reused, the first Add of a second call would find "Abkhazian (ab)" already present
            // and throw, so the combo could never be initialized twice.
            m_ISO6392 = new Dictionary<string, string>();
            // Labels follow the pattern "Name (code)", and the second argument is the value
            // actually returned later. A language with both a two-letter and a three-letter code
            // gets one entry per code, so "Abkhazian (ab)" yields "ab" and "Abkhazian (abk)"
            // yields "abk"; the user's choice of entry decides which form comes back.
            m_ISO6392.Add("Abkhazian (ab)", "ab");
            m_ISO6392.Add("Abkhazian (abk)", "abk");
            m_ISO6392.Add("Achinese (ace)", "ace");
            m_ISO6392.Add("Acoli (ach)", "ach");
            m_ISO6392.Add("Adangme (ada)", "ada");
            m_ISO6392.Add("Afar (aa)", "aa");
            m_ISO6392.Add("Afar (aar)", "aar");
            m_ISO6392.Add("Afrihili (afh)", "afh");
            m_ISO6392.Add("Afrikaans (af)", "af");
            m_ISO6392.Add("Afrikaans (afr)", "afr");
            // Group entries such as this "(Other)" one are ordinary rows here; nothing in the
            // class treats collective or family codes differently from single languages.
            m_ISO6392.Add("Afro-Asiatic (Other) (afa)", "afa");
            m_ISO6392.Add("Akan (aka)", "aka");
            m_ISO6392.Add("Akkadian (akk)", "akk");
            // Some languages have three entries, one per code. Tracing a pick of "Albanian (sq)":
            // it is a key in the table, so GetISO369Value returns "sq", while "Albanian (alb)"
            // returns "alb" and "Albanian (sqi)" returns "sqi".
            m_ISO6392.Add("Albanian (alb)", "alb");
            m_ISO6392.Add("Albanian (sq)", "sq");
            m_ISO6392.Add("Albanian (sqi)", "sqi");
            m_ISO6392.Add("Aleut (ale)", "ale");
            m_ISO6392.Add("Algonquian languages (alg)", "alg");
            m_ISO6392.Add("Altaic (Other) (tut)", "tut");
            m_ISO6392.Add("Amharic (am)", "am");
            m_ISO6392.Add("Amharic (amh)", "amh");
            m_ISO6392.Add("Apache languages (apa)", "apa");
            m_ISO6392.Add("Arabic (ar)", "ar");
            m_ISO6392.Add("Arabic (ara)", "ara");
            m_ISO6392.Add("Aramaic (arc)", "arc");
            m_ISO6392.Add("Arapaho (arp)", "arp");
            m_ISO6392.Add("Araucanian (arn)", "arn");
            m_ISO6392.Add("Arawak (arw)", "arw");
            m_ISO6392.Add("Armenian (arm)", "arm");
            m_ISO6392.Add("Armenian (hy)", "hy");
            m_ISO6392.Add("Armenian (hye)", "hye");
            m_ISO6392.Add("Artificial (Other) (art)", "art");
            m_ISO6392.Add("Assamese (as)", "as");
            m_ISO6392.Add("Assamese (asm)", "asm");
            m_ISO6392.Add("Athapascan languages (ath)", "ath");
            m_ISO6392.Add("Austronesian (Other) (map)", "map");
            m_ISO6392.Add("Avaric (ava)", "ava");
            m_ISO6392.Add("Avestan (ave)", "ave");
            m_ISO6392.Add("Awadhi (awa)", "awa");
            m_ISO6392.Add("Aymara (ay)", "ay");
            m_ISO6392.Add("Aymara (aym)", "aym");
            m_ISO6392.Add("Azerbaijani (az)", "az");
            m_ISO6392.Add("Azerbaijani (aze)", "aze");
            // The code is copied verbatim from the second argument and is never derived from the
            // language name, so a label whose name and code share no letters, like this one
            // yielding "nah", works the same as any other.
            m_ISO6392.Add("Aztec (nah)", "nah");
            m_ISO6392.Add("Balinese (ban)", "ban");
            m_ISO6392.Add("Baltic (Other) (bat)", "bat");
            m_ISO6392.Add("Baluchi (bal)", "bal");
            m_ISO6392.Add("Bambara (bam)", "bam");
            m_ISO6392.Add("Bamileke languages (bai)", "bai");
            m_ISO6392.Add("Banda (bad)", "bad");
            m_ISO6392.Add("Bantu (Other) (bnt)", "bnt");
            m_ISO6392.Add("Basa (bas)", "bas");
            m_ISO6392.Add("Bashkir (ba)", "ba");
            m_ISO6392.Add("Bashkir (bak)", "bak");
            m_ISO6392.Add("Basque (baq)", "baq");
            m_ISO6392.Add("Basque (eu)", "eu");
            m_ISO6392.Add("Basque (eus)", "eus");
            m_ISO6392.Add("Beja (bej)", "bej");
            m_ISO6392.Add("Bemba (bem)", "bem");
            m_ISO6392.Add("Bengali (bn)", "bn");
            m_ISO6392.Add("Bengali (ben)", "ben");
            m_ISO6392.Add("Berber (Other) (ber)", "ber");
            m_ISO6392.Add("Bhojpuri (bho)", "bho");
            m_ISO6392.Add("Bihari (bh)", "bh");
            m_ISO6392.Add("Bihari (bih)", "bih");
            m_ISO6392.Add("Bikol (bik)", "bik");
            m_ISO6392.Add("Bini (bin)", "bin");
            m_ISO6392.Add("Bislama (bi)", "bi");
            m_ISO6392.Add("Bislama (bis)", "bis");
            m_ISO6392.Add("Braj (bra)", "bra");
            m_ISO6392.Add("Breton (br)", "br");
            m_ISO6392.Add("Breton (bre)", "bre");
            m_ISO6392.Add("Buginese (bug)", "bug");
            m_ISO6392.Add("Bulgarian (bg)", "bg");
            m_ISO6392.Add("Bulgarian (bul)", "bul");
            m_ISO6392.Add("Buriat (bua)", "bua");
            m_ISO6392.Add("Burmese (bur)", "bur");
            m_ISO6392.Add("Burmese (my)", "my");
            m_ISO6392.Add("Burmese (mya)", "mya");
            m_ISO6392.Add("Byelorussian (be)", "be");
            m_ISO6392.Add("Byelorussian (bel)", "bel");
            m_ISO6392.Add("Caddo (cad)", "cad");
            m_ISO6392.Add("Carib (car)", "car");
            m_ISO6392.Add("Catalan (ca)", "ca");
            m_ISO6392.Add("Catalan (cat)", "cat");
            m_ISO6392.Add("Caucasian (Other) (cau)", "cau");
            m_ISO6392.Add("Cebuano (ceb)", "ceb");
            m_ISO6392.Add("Celtic (Other) (cel)", "cel");
            m_ISO6392.Add("Centra American Indian (Other) (cai)", "cai");
            m_ISO6392.Add("Chagatai (chg)", "chg");
            m_ISO6392.Add("Chamorro (cha)", "cha");
            m_ISO6392.Add("Chechen (che)", "che");
            m_ISO6392.Add("Cherokee (chr)", "chr");
            m_ISO6392.Add("Cheyenne (chy)", "chy");
            m_ISO6392.Add("Chibcha (chb)", "chb");
            // The code does not rely on the position of entries in this list, so a new label can
            // go anywhere; the only hard rule is that its full text, parentheses included, is not
            // already a key.
            m_ISO6392.Add("Chinese (chi)", "chi");
            m_ISO6392.Add("Chinese (zh)", "zh");
            m_ISO6392.Add("Chinese (zho)", "zho");
            m_ISO6392.Add("Chinook jargon (chn)", "chn");
            m_ISO6392.Add("Choctaw (cho)", "cho");
            m_ISO6392.Add("Church Slavic (chu)", "chu");
            m_ISO6392.Add("Chuvash (chv)", "chv");
            m_ISO6392.Add("Coptic (cop)", "cop");
            m_ISO6392.Add("Cornish (cor)", "cor");
            m_ISO6392.Add("Corsican (co)", "co");
            m_ISO6392.Add("Corsican (cos)", "cos");
            m_ISO6392.Add("Cree (cre)", "cre");
            m_ISO6392.Add("Creek (mus)", "mus");
            m_ISO6392.Add("Creoles and Pidgins (Other) (crp)", "crp");
            m_ISO6392.Add("Creoles and Pidgins, English-based (Other) (cpe)", "cpe");
            m_ISO6392.Add("Creoles and Pidgins, French-based (Other) (cpf)", "cpf");
            m_ISO6392.Add("Creoles and Pidgins, Portuguese-based (Other) (cpp)", "cpp");
            m_ISO6392.Add("Cushitic (Other) (cus)", "cus");
            m_ISO6392.Add("Czech (ces)", "ces");
            m_ISO6392.Add("Czech (cs)", "cs");
            m_ISO6392.Add("Czech (cze)", "cze");
            m_ISO6392.Add("Dakota (dak)", "dak");
            m_ISO6392.Add("Danish (da)", "da");
            m_ISO6392.Add("Danish (dan)", "dan");
            m_ISO6392.Add("Delaware (del)", "del");
            m_ISO6392.Add("Dinka (din)", "din");
            m_ISO6392.Add("Divehi (div)", "div");
            m_ISO6392.Add("Dogri (doi)", "doi");
            m_ISO6392.Add("Dravidian (Other) (dra)", "dra");
            m_ISO6392.Add("Duala (dua)", "dua");
            m_ISO6392.Add("Dutch (dut)", "dut");
            m_ISO6392.Add("Dutch (nl)", "nl");
            m_ISO6392.Add("Dutch (nla)", "nla");
            // Labels may contain extra parentheses, dates or commas. Nothing ever parses the label
            // to extract the code, so "Dutch, Middle (ca. 1050-1350) (dum)" still maps to exactly
            // "dum" through the stored value.
            m_ISO6392.Add("Dutch, Middle (ca. 1050-1350) (dum)", "dum");
            m_ISO6392.Add("Dyula (dyu)", "dyu");
            m_ISO6392.Add("Dzongkha (dz)", "dz");
            m_ISO6392.Add("Dzongkha (dzo)", "dzo");
            m_ISO6392.Add("Efik (efi)", "efi");
            m_ISO6392.Add("Egyptian (Ancient) (egy)", "egy");
            m_ISO6392.Add("Ekajuk (eka)", "eka");
            m_ISO6392.Add("Elamite (elx)", "elx");
            m_ISO6392.Add("English (en)", "en");
            m_ISO6392.Add("English (eng)", "eng");
            m_ISO6392.Add("English, Middle (ca. 1100-1500) (enm)", "enm");
            m_ISO6392.Add("English, Old (ca. 450-1100) (ang)", "ang");
            m_ISO6392.Add("Eskimo (Other) (esk)", "esk");
            m_ISO6392.Add("Esperanto (eo)", "eo");
            m_ISO6392.Add("Esperanto (epo)", "epo");
            m_ISO6392.Add("Estonian (et)", "et");
            m_ISO6392.Add("Estonian (est)", "est");
            m_ISO6392.Add("Ewe (ewe)", "ewe");
            m_ISO6392.Add("Ewondo (ewo)", "ewo");
            m_ISO6392.Add("Fang (fan)", "fan");
            m_ISO6392.Add("Fanti (fat)", "fat");
            m_ISO6392.Add("Faroese (fo)", "fo");
            m_ISO6392.Add("Faroese (fao)", "fao");
            m_ISO6392.Add("Fijian (fj)", "fj");
            m_ISO6392.Add("Fijian (fij)", "fij");
            m_ISO6392.Add("Finnish (fi)", "fi");
            m_ISO6392.Add("Finnish (fin)", "fin");
            m_ISO6392.Add("Finno-Ugrian (Other) (fiu)", "fiu");
            m_ISO6392.Add("Fon (fon)", "fon");
            // Entries for one language need not be listed with any particular code first; each
            // label is a separate key, so "French (fra)", "French (fr)" and "French (fre)" resolve
            // independently to their own codes.
            m_ISO6392.Add("French (fra)", "fra");
            m_ISO6392.Add("French (fr)", "fr");
            m_ISO6392.Add("French (fre)", "fre");
            m_ISO6392.Add("French, Middle (ca. 1400-1600) (frm)", "frm");
            m_ISO6392.Add("French, Old (842- ca. 1400) (fro)", "fro");
            m_ISO6392.Add("Frisian (fy)", "fy");
            m_ISO6392.Add("Frisian (fry)", "fry");
            m_ISO6392.Add("Fulah (ful)", "ful");
            m_ISO6392.Add("Ga (gaa)", "gaa");
            m_ISO6392.Add("Gaelic (Scots) (gae)", "gae");
            m_ISO6392.Add("Gaelic (Scots) (gdh)", "gdh");
            m_ISO6392.Add("Gallegan (gl)", "gl");
            m_ISO6392.Add("Gallegan (glg)", "glg");
            m_ISO6392.Add("Ganda (lug)", "lug");
            m_ISO6392.Add("Gayo (gay)", "gay");
            m_ISO6392.Add("Geez (gez)", "gez");
            m_ISO6392.Add("Georgian (geo)", "geo");
            m_ISO6392.Add("Georgian (ka)", "ka");
            m_ISO6392.Add("Georgian (kat)", "kat");
            m_ISO6392.Add("German (deu)", "deu");
            m_ISO6392.Add("German (de)", "de");
            m_ISO6392.Add("German (ger)", "ger");
            m_ISO6392.Add("German, Middle High (ca. 1050-1500) (gmh)", "gmh");
            m_ISO6392.Add("German, Old High (ca. 750-1050) (goh)", "goh");
            m_ISO6392.Add("Germanic (Other) (gem)", "gem");
            m_ISO6392.Add("Gilbertese (gil)", "gil");
            m_ISO6392.Add("Gondi (gon)", "gon");
            m_ISO6392.Add("Gothic (got)", "got");
            m_ISO6392.Add("Grebo (grb)", "grb");
            // Distinct keys can share most of their text; only the whole string counts. "Greek,
            // Modern (1453-) (el)" and "Greek, Modern (1453-) (gre)" are different keys because
            // their final parentheses differ.
            m_ISO6392.Add("Greek, Ancient (to 1453) (grc)", "grc");
            m_ISO6392.Add("Greek, Modern (1453-) (ell)", "ell");
            m_ISO6392.Add("Greek, Modern (1453-) (el)", "el");
            m_ISO6392.Add("Greek, Modern (1453-) (gre)", "gre");
            m_ISO6392.Add("Greenlandic (kl)", "kl");
            m_ISO6392.Add("Greenlandic (kal)", "kal");
            m_ISO6392.Add("Guarani (gn)", "gn");
            m_ISO6392.Add("Guarani (grn)", "grn");
            m_ISO6392.Add("Gujarati (gu)", "gu");
            m_ISO6392.Add("Gujarati (guj)", "guj");
            m_ISO6392.Add("Haida (hai)", "hai");
            m_ISO6392.Add("Hausa (ha)", "ha");
            m_ISO6392.Add("Hausa (hau)", "hau");
            m_ISO6392.Add("Hawaiian (haw)", "haw");
            m_ISO6392.Add("Hebrew (he)", "he");
            m_ISO6392.Add("Hebrew (heb)", "heb");
            m_ISO6392.Add("Herero (her)", "her");
            m_ISO6392.Add("Hiligaynon (hil)", "hil");
            m_ISO6392.Add("Himachali (him)", "him");
            m_ISO6392.Add("Hindi (hi)", "hi");
            m_ISO6392.Add("Hindi (hin)", "hin");
            m_ISO6392.Add("Hiri Motu (hmo)", "hmo");
            m_ISO6392.Add("Hungarian (hu)", "hu");
            m_ISO6392.Add("Hungarian (hun)", "hun");
            m_ISO6392.Add("Hupa (hup)", "hup");
            m_ISO6392.Add("Iban (iba)", "iba");
            m_ISO6392.Add("Icelandic (ice)", "ice");
            m_ISO6392.Add("Icelandic (is)", "is");
            m_ISO6392.Add("Icelandic (isl)", "isl");
            m_ISO6392.Add("Igbo (ibo)", "ibo");
            m_ISO6392.Add("Ijo (ijo)", "ijo");
            m_ISO6392.Add("Iloko (ilo)", "ilo");
            m_ISO6392.Add("Indic (Other) (inc)", "inc");
            // The code "ine" appears here and again under "Interlingue (ine)". That is allowed
            // because only keys must be unique; the table is only ever read from label to code, so
            // two labels sharing a value never conflict.
            m_ISO6392.Add("Indo-European (Other) (ine)", "ine");
            m_ISO6392.Add("Indonesian (id)", "id");
            m_ISO6392.Add("Indonesian (ind)", "ind");
            m_ISO6392.Add("Interlingua (International Auxiliary language Association) (ia)", "ia");

            m_ISO6392.Add("Interlingua (International Auxiliary language Association) (ina)", "ina");
            // Second label for the value "ine"; GetISO369Value returns "ine" for either label, so
            // the caller cannot tell afterwards which of the two was chosen.
            m_ISO6392.Add("Interlingue (ine)", "ine");
            m_ISO6392.Add("Inuktitut (iu)", "iu");
            m_ISO6392.Add("Inuktitut (iku)", "iku");
            m_ISO6392.Add("Inupiak (ik)", "ik");
            m_ISO6392.Add("Inupiak (ipk)", "ipk");
            m_ISO6392.Add("Iranian (Other) (ira)", "ira");
            m_ISO6392.Add("Irish (gai)", "gai");
            m_ISO6392.Add("Irish (ga)", "ga");
            m_ISO6392.Add("Irish (iri)", "iri");
            m_ISO6392.Add("Irish, Old (to 900) (sga)", "sga");
            m_ISO6392.Add("Irish, Middle (900 - 1200) (mga)", "mga");
            m_ISO6392.Add("Iroquoian languages (iro)", "iro");
            m_ISO6392.Add("Italian (it)", "it");
            m_ISO6392.Add("Italian (ita)", "ita");
            m_ISO6392.Add("Japanese (ja)", "ja");
            m_ISO6392.Add("Japanese (jpn)", "jpn");
            m_ISO6392.Add("Judeo-Arabic (jrb)", "jrb");
            m_ISO6392.Add("Judeo-Persian (jpr)", "jpr");
            m_ISO6392.Add("Kabyle (kab)", "kab");
            m_ISO6392.Add("Kachin (kac)", "kac");
            m_ISO6392.Add("Kamba (kam)", "kam");
            m_ISO6392.Add("Kannada (kn)", "kn");
            m_ISO6392.Add("Kannada (kan)", "kan");
            m_ISO6392.Add("Kanuri (kau)", "kau");
            m_ISO6392.Add("Kara-Kalpak (kaa)", "kaa");
            m_ISO6392.Add("Karen (kar)", "kar");
            m_ISO6392.Add("Kashmiri (ks)", "ks");
            m_ISO6392.Add("Kashmiri (kas)", "kas");
            m_ISO6392.Add("Kawi (kaw)", "kaw");
            m_ISO6392.Add("Kazakh (kk)", "kk");
            m_ISO6392.Add("Kazakh (kaz)", "kaz");
            m_ISO6392.Add("Khasi (kha)", "kha");
            m_ISO6392.Add("Khmer (km)", "km");
            m_ISO6392.Add("Khmer (khm)", "khm");
            m_ISO6392.Add("Khoisan (Other) (khi)", "khi");
            m_ISO6392.Add("Khotanese (kho)", "kho");
            m_ISO6392.Add("Kikuyu (kik)", "kik");
            m_ISO6392.Add("Kinyarwanda (rw)", "rw");
            m_ISO6392.Add("Kinyarwanda (kin)", "kin");
            m_ISO6392.Add("Kirghiz (ky)", "ky");
            m_ISO6392.Add("Kirghiz (kir)", "kir");
            m_ISO6392.Add("Komi (kom)", "kom");
            m_ISO6392.Add("Kongo (kon)", "kon");
            m_ISO6392.Add("Konkani (kok)", "kok");
            m_ISO6392.Add("Korean (ko)", "ko");
            m_ISO6392.Add("Korean (kor)", "kor");
            m_ISO6392.Add("Kpelle (kpe)", "kpe");
            m_ISO6392.Add("Kru (kro)", "kro");
            m_ISO6392.Add("Kuanyama (kua)", "kua");
            m_ISO6392.Add("Kumyk (kum)", "kum");
            m_ISO6392.Add("Kurdish (ku)", "ku");
            m_ISO6392.Add("Kurdish (kur)", "kur");
            m_ISO6392.Add("Kurukh (kru)", "kru");
            m_ISO6392.Add("Kusaie (kus)", "kus");
            m_ISO6392.Add("Kutenai (kut)", "kut");
            m_ISO6392.Add("Ladino (lad)", "lad");
            m_ISO6392.Add("Lahnda (lah)", "lah");
            m_ISO6392.Add("Lamba (lam)", "lam");
            m_ISO6392.Add("Langue d'Oc (post 1500) (oc)", "oc");
            m_ISO6392.Add("Langue d'Oc (post 1500) (oci)", "oci");
            m_ISO6392.Add("Lao (lo)", "lo");
            m_ISO6392.Add("Lao (lao)", "lao");
            m_ISO6392.Add("Latin (la)", "la");
            m_ISO6392.Add("Latin (lat)", "lat");
            m_ISO6392.Add("Latvian (lv)", "lv");
            m_ISO6392.Add("Latvian (lav)", "lav");
            m_ISO6392.Add("Letzeburgesch (ltz)", "ltz");
            m_ISO6392.Add("Lezghian (lez)", "lez");
            m_ISO6392.Add("Lingala (ln)", "ln");
            m_ISO6392.Add("Lingala (lin)", "lin");
            m_ISO6392.Add("Lithuanian (lt)", "lt");
            m_ISO6392.Add("Lithuanian (lit)", "lit");
            m_ISO6392.Add("Lozi (loz)", "loz");
            m_ISO6392.Add("Luba-Katanga (lub)", "lub");
            m_ISO6392.Add("Luiseno (lui)", "lui");
            m_ISO6392.Add("Lunda (lun)", "lun");
            m_ISO6392.Add("Luo (Kenya and Tanzania) (luo)", "luo");
            // "Macedonian (mak)" below and "Makasar (mak)" further down both yield "mak"; they
            // coexist only because their label texts differ.
            m_ISO6392.Add("Macedonian (mac)", "mac");
            m_ISO6392.Add("Macedonian (mk)", "mk");
            m_ISO6392.Add("Macedonian (mak)", "mak");
            m_ISO6392.Add("Madurese (mad)", "mad");
            m_ISO6392.Add("Magahi (mag)", "mag");
            m_ISO6392.Add("Maithili (mai)", "mai");
            // Second label with the value "mak"; removing or renaming either of the two would not
            // affect the other, since each is its own key.
            m_ISO6392.Add("Makasar (mak)", "mak");
            m_ISO6392.Add("Malagasy (mg)", "mg");
            m_ISO6392.Add("Malagasy (mlg)", "mlg");
            m_ISO6392.Add("Malay (may)", "may");
            m_ISO6392.Add("Malay (ms)", "ms");
            m_ISO6392.Add("Malay (msa)", "msa");
            m_ISO6392.Add("Malayalam (mal)", "mal");
            m_ISO6392.Add("Maltese (ml)", "ml");
            m_ISO6392.Add("Maltese (mlt)", "mlt");
            m_ISO6392.Add("Mandingo (man)", "man");
            m_ISO6392.Add("Manipuri (mni)", "mni");
            m_ISO6392.Add("Manobo languages (mno)", "mno");
            m_ISO6392.Add("Manx (max)", "max");
            m_ISO6392.Add("Maori (mao)", "mao");
            m_ISO6392.Add("Maori (mi)", "mi");
            m_ISO6392.Add("Maori (mri)", "mri");
            m_ISO6392.Add("Marathi (mr)", "mr");
            m_ISO6392.Add("Marathi (mar)", "mar");
            m_ISO6392.Add("Mari (chm)", "chm");
            m_ISO6392.Add("Marshall (mah)", "mah");
            m_ISO6392.Add("Marwari (mwr)", "mwr");
            m_ISO6392.Add("Masai (mas)", "mas");
            m_ISO6392.Add("Mayan languages (myn)", "myn");
            m_ISO6392.Add("Mende (men)", "men");
            m_ISO6392.Add("Micmac (mic)", "mic");
            m_ISO6392.Add("Minangkabau (min)", "min");
            m_ISO6392.Add("Miscellaneous (Other) (mis)", "mis");
            m_ISO6392.Add("Mohawk (moh)", "moh");
            m_ISO6392.Add("Moldavian (mo)", "mo");
            m_ISO6392.Add("Moldavian (mol)", "mol");
            m_ISO6392.Add("Mon-Kmer (Other) (mkh)", "mkh");
            m_ISO6392.Add("Mongo (lol)", "lol");
            m_ISO6392.Add("Mongolian (mn)", "mn");
            m_ISO6392.Add("Mongolian (mon)", "mon");
            m_ISO6392.Add("Mossi (mos)", "mos");
            m_ISO6392.Add("Multiple languages (mul)", "mul");
            m_ISO6392.Add("Munda languages (mun)", "mun");
            m_ISO6392.Add("Nauru (na)", "na");
            m_ISO6392.Add("Nauru (nau)", "nau");
            m_ISO6392.Add("Navajo (nav)", "nav");
            m_ISO6392.Add("Ndebele, North (nde)", "nde");
            m_ISO6392.Add("Ndebele, South (nbl)", "nbl");
            m_ISO6392.Add("Ndongo (ndo)", "ndo");
            m_ISO6392.Add("Nepali (ne)", "ne");
            m_ISO6392.Add("Nepali (nep)", "nep");
            m_ISO6392.Add("Newari (new)", "new");
            m_ISO6392.Add("Niger-Kordofanian (Other) (nic)", "nic");
            m_ISO6392.Add("Nilo-Saharan (Other) (ssa)", "ssa");
            m_ISO6392.Add("Niuean (niu)", "niu");
            m_ISO6392.Add("Norse, Old (non)", "non");
            m_ISO6392.Add("North American Indian (Other) (nai)", "nai");
            m_ISO6392.Add("Norwegian (no)", "no");
            m_ISO6392.Add("Norwegian (nor)", "nor");
            m_ISO6392.Add("Norwegian (Nynorsk) (nno)", "nno");
            m_ISO6392.Add("Nubian languages (nub)", "nub");
            m_ISO6392.Add("Nyamwezi (nym)", "nym");
            m_ISO6392.Add("Nyanja (nya)", "nya");
            m_ISO6392.Add("Nyankole (nyn)", "nyn");
            m_ISO6392.Add("Nyoro (nyo)", "nyo");
            m_ISO6392.Add("Nzima (nzi)", "nzi");
            m_ISO6392.Add("Ojibwa (oji)", "oji");
            m_ISO6392.Add("Oriya (or)", "or");
            m_ISO6392.Add("Oriya (ori)", "ori");
            m_ISO6392.Add("Oromo (om)", "om");
            m_ISO6392.Add("Oromo (orm)", "orm");
            m_ISO6392.Add("Osage (osa)", "osa");
            m_ISO6392.Add("Ossetic (oss)", "oss");
            m_ISO6392.Add("Otomian languages (oto)", "oto");
            m_ISO6392.Add("Pahlavi (pal)", "pal");
            m_ISO6392.Add("Palauan (pau)", "pau");
            m_ISO6392.Add("Pali (pli)", "pli");
            m_ISO6392.Add("Pampanga (pam)", "pam");
            m_ISO6392.Add("Pangasinan (pag)", "pag");
            m_ISO6392.Add("Panjabi (pa)", "pa");
            m_ISO6392.Add("Panjabi (pan)", "pan");
            m_ISO6392.Add("Papiamento (pap)", "pap");
            m_ISO6392.Add("Papuan-Australian (Other) (paa)", "paa");
            m_ISO6392.Add("Persian (fas)", "fas");
            m_ISO6392.Add("Persian (fa)", "fa");
            m_ISO6392.Add("Persian (per)", "per");
            m_ISO6392.Add("Persian, Old (ca 600 - 400 B.C.) (peo)", "peo");
            m_ISO6392.Add("Phoenician (phn)", "phn");
            m_ISO6392.Add("Polish (pl)", "pl");
            m_ISO6392.Add("Polish (pol)", "pol");
            m_ISO6392.Add("Ponape (pon)", "pon");
            m_ISO6392.Add("Portuguese (pt)", "pt");
            m_ISO6392.Add("Portuguese (por)", "por");
            m_ISO6392.Add("Prakrit languages (pra)", "pra");
            m_ISO6392.Add("Provencal, Old (to 1500) (pro)", "pro");
            m_ISO6392.Add("Pushto (ps)", "ps");
            m_ISO6392.Add("Pushto (pus)", "pus");
            m_ISO6392.Add("Quechua (qu)", "qu");
            m_ISO6392.Add("Quechua (que)", "que");
            m_ISO6392.Add("Rhaeto-Romance (rm)", "rm");
            m_ISO6392.Add("Rhaeto-Romance (roh)", "roh");
            m_ISO6392.Add("Rajasthani (raj)", "raj");
            m_ISO6392.Add("Rarotongan (rar)", "rar");
            m_ISO6392.Add("Romance (Other) (roa)", "roa");
            m_ISO6392.Add("Romanian (ron)", "ron");
            m_ISO6392.Add("Romanian (ro)", "ro");
            m_ISO6392.Add("Romanian (rum)", "rum");
            m_ISO6392.Add("Romany (rom)", "rom");
            m_ISO6392.Add("Rundi (rn)", "rn");
            m_ISO6392.Add("Rundi (run)", "run");
            m_ISO6392.Add("Russian (ru)", "ru");
            m_ISO6392.Add("Russian (rus)", "rus");
            m_ISO6392.Add("Salishan languages (sal)", "sal");
            m_ISO6392.Add("Samaritan Aramaic (sam)", "sam");
            m_ISO6392.Add("Sami languages (smi)", "smi");
            m_ISO6392.Add("Samoan (sm)", "sm");
            m_ISO6392.Add("Samoan (smo)", "smo");
            m_ISO6392.Add("Sandawe (sad)", "sad");
            m_ISO6392.Add("Sango (sg)", "sg");
            m_ISO6392.Add("Sango (sag)", "sag");
            m_ISO6392.Add("Sanskrit (sa)", "sa");
            m_ISO6392.Add("Sanskrit (san)", "san");
            m_ISO6392.Add("Sardinian (srd)", "srd");
            m_ISO6392.Add("Scots (sco)", "sco");
            m_ISO6392.Add("Selkup (sel)", "sel");
            m_ISO6392.Add("Semitic (Other) (sem)", "sem");
            m_ISO6392.Add("Serbo-Croatian (sh)", "sh");
            m_ISO6392.Add("Serbo-Croatian (scr)", "scr");
            m_ISO6392.Add("Serer (srr)", "srr");
            m_ISO6392.Add("Shan (shn)", "shn");
            m_ISO6392.Add("Shona (sn)", "sn");
            m_ISO6392.Add("Shona (sna)", "sna");
            m_ISO6392.Add("Sidamo (sid)", "sid");
            m_ISO6392.Add("Siksika (bla)", "bla");
            m_ISO6392.Add("Sindhi (sd)", "sd");
            m_ISO6392.Add("Sindhi (snd)", "snd");
            m_ISO6392.Add("Singhalese (si)", "si");
            m_ISO6392.Add("Singhalese (sin)", "sin");
            m_ISO6392.Add("Sino-Tibetan (Other) (sit)", "sit");
            m_ISO6392.Add("Siouan languages (sio)", "sio");
            m_ISO6392.Add("Slavic (Other) (sla)", "sla");
            // The value "ssw" is also reached from "Swazi (ssw)" further down; as with the other
            // shared codes, only the label strings have to be distinct.
            m_ISO6392.Add("Siswant (ss)", "ss");
            m_ISO6392.Add("Siswant (ssw)", "ssw");
            m_ISO6392.Add("Slovak (slk)", "slk");
            m_ISO6392.Add("Slovak (sk)", "sk");
            m_ISO6392.Add("Slovak (slo)", "slo");
            m_ISO6392.Add("Slovenian (sl)", "sl");
            m_ISO6392.Add("Slovenian (slv)", "slv");
            m_ISO6392.Add("Sogdian (sog)", "sog");
            m_ISO6392.Add("Somali (so)", "so");
            m_ISO6392.Add("Somali (som)", "som");
            m_ISO6392.Add("Songhai (son)", "son");
            m_ISO6392.Add("Sorbian languages (wen)", "wen");
            m_ISO6392.Add("Sotho, Northern (nso)", "nso");
            m_ISO6392.Add("Sotho, Southern (st)", "st");
            m_ISO6392.Add("Sotho, Southern (sot)", "sot");
            m_ISO6392.Add("South American Indian (Other) (sai)", "sai");
            m_ISO6392.Add("Spanish (esl)", "esl");
            m_ISO6392.Add("Spanish (es)", "es");
            m_ISO6392.Add("Spanish (spa)", "spa");
            m_ISO6392.Add("Sukuma (suk)", "suk");
            m_ISO6392.Add("Sumerian (sux)", "sux");
            m_ISO6392.Add("Sudanese (su)", "su");
            m_ISO6392.Add("Sudanese (sun)", "sun");
            m_ISO6392.Add("Susu (sus)", "sus");
            m_ISO6392.Add("Swahili (sw)", "sw");
            m_ISO6392.Add("Swahili (swa)", "swa");
            // Shares the value "ssw" with "Siswant (ssw)"; lookups for either label return the
            // same string.
            m_ISO6392.Add("Swazi (ssw)", "ssw");
            m_ISO6392.Add("Swedish (sve)", "sve");
            m_ISO6392.Add("Swedish (sv)", "sv");
            m_ISO6392.Add("Swedish (swe)", "swe");
            m_ISO6392.Add("Syriac (syr)", "syr");
            m_ISO6392.Add("Tagalog (tl)", "tl");
            m_ISO6392.Add("Tagalog (tgl)", "tgl");
            m_ISO6392.Add("Tahitian (tah)", "tah");
            m_ISO6392.Add("Tajik (tg)", "tg");
            m_ISO6392.Add("Tajik (tgk)", "tgk");
            m_ISO6392.Add("Tamashek (tmh)", "tmh");
            m_ISO6392.Add("Tamil (ta)", "ta");
            m_ISO6392.Add("Tamil (tam)", "tam");
            m_ISO6392.Add("Tatar (tt)", "tt");
            m_ISO6392.Add("Tatar (tat)", "tat");
            m_ISO6392.Add("Telugu (te)", "te");
            m_ISO6392.Add("Telugu (tel)", "tel");
            m_ISO6392.Add("Tereno (ter)", "ter");
            m_ISO6392.Add("Thai (th)", "th");
            m_ISO6392.Add("Thai (tha)", "tha");
            m_ISO6392.Add("Tibetan (bod)", "bod");
            m_ISO6392.Add("Tibetan (bo)", "bo");
            m_ISO6392.Add("Tibetan (tib)", "tib");
            m_ISO6392.Add("Tigre (tig)", "tig");
            m_ISO6392.Add("Tigrinya (ti)", "ti");
            m_ISO6392.Add("Tigrinya (tir)", "tir");
            m_ISO6392.Add("Timne (tem)", "tem");
            m_ISO6392.Add("Tivi (tiv)", "tiv");
            m_ISO6392.Add("Tlingit (tli)", "tli");
            m_ISO6392.Add("Tonga (Nyasa) (to)", "to");
            m_ISO6392.Add("Tonga (Nyasa) (tog)", "tog");
            // Values are stored with their exact case. Since the dictionary uses the default
            // case-sensitive string comparer, this entry returns "To" while "Tonga (Nyasa) (to)"
            // returns "to", and a label must be matched with the same case to be found.
            m_ISO6392.Add("ga (Tonga Islands) (To)", "To");
            m_ISO6392.Add("ga (Tonga Islands) (ton)", "ton");
            m_ISO6392.Add("Truk (tru)", "tru");
            m_ISO6392.Add("Tsimshian (tsi)", "tsi");
            m_ISO6392.Add("Tsonga (ts)", "ts");
            m_ISO6392.Add("Tsonga (tso)", "tso");
            m_ISO6392.Add("Tswana (tn)", "tn");
            m_ISO6392.Add("Tswana (tsn)", "tsn");
            m_ISO6392.Add("Tumbuka (tum)", "tum");
            m_ISO6392.Add("Turkish (tr)", "tr");
            m_ISO6392.Add("Turkish (tur)", "tur");
            m_ISO6392.Add("Turkish, Ottoman (1500 - 1928) (ota)", "ota");
            m_ISO6392.Add("Turkmen (tk)", "tk");
            m_ISO6392.Add("Turkmen (tuk)", "tuk");
            m_ISO6392.Add("Tuvinian (tyv)", "tyv");
            m_ISO6392.Add("Twi (tw)", "tw");
            m_ISO6392.Add("Twi (twi)", "twi");
            m_ISO6392.Add("Ugaritic (uga)", "uga");
            m_ISO6392.Add("Uighur (ug)", "ug");
            m_ISO6392.Add("Uighur (uig)", "uig");
            m_ISO6392.Add("Ukrainian (uk)", "uk");
            m_ISO6392.Add("Ukrainian (ukr)", "ukr");
            m_ISO6392.Add("Umbundu (umb)", "umb");
            // Entries such as "Undetermined (und)", "Multiple languages (mul)" and "Miscellaneous
            // (Other) (mis)" are stored and returned like any other row; no code path checks for
            // them.
            m_ISO6392.Add("Undetermined (und)", "und");
            m_ISO6392.Add("Urdu (ur)", "ur");
            m_ISO6392.Add("Urdu (urd)", "urd");
            m_ISO6392.Add("Uzbek (uz)", "uz");
            m_ISO6392.Add("Uzbek (uzb)", "uzb");
            m_ISO6392.Add("Vai (vai)", "vai");
            m_ISO6392.Add("Venda (ven)", "ven");
            m_ISO6392.Add("Vietnamese (vi)", "vi");
            m_ISO6392.Add("Vietnamese (vie)", "vie");
            m_ISO6392.Add("Volapuk (vo)", "vo");
            m_ISO6392.Add("Volapuk (vol)", "vol");
            m_ISO6392.Add("Votic (vot)", "vot");
            m_ISO6392.Add("Wakashan languages (wak)", "wak");
            m_ISO6392.Add("Walamo (wal)", "wal");
            m_ISO6392.Add("Waray (war)", "war");
            m_ISO6392.Add("Washo (was)", "was");
            m_ISO6392.Add("Welsh (cym)", "cym");
            m_ISO6392.Add("Welsh (cy)", "cy");
            m_ISO6392.Add("Welsh (wel)", "wel");
            m_ISO6392.Add("Wolof (wo)", "wo");
            m_ISO6392.Add("Wolof (wol)", "wol");
            m_ISO6392.Add("Xhosa (xh)", "xh");
            m_ISO6392.Add("Xhosa (xho)", "xho");
            m_ISO6392.Add("Yakut (sah)", "sah");
            m_ISO6392.Add("Yao (yao)", "yao");
            m_ISO6392.Add("Yap (yap)", "yap");
            m_ISO6392.Add("Yiddish (yi)", "yi");
            m_ISO6392.Add("Yiddish (yid)", "yid");
            m_ISO6392.Add("Yoruba (yo)", "yo");
            m_ISO6392.Add("Yoruba (yor)", "yor");
            m_ISO6392.Add("Zapotec (zap)", "zap");
            m_ISO6392.Add("Zenaga (zen)", "zen");
            m_ISO6392.Add("Zhuang (za)", "za");
            m_ISO6392.Add("Zhuang (zha)", "zha");
            m_ISO6392.Add("Zulu (zu)", "zu");
            m_ISO6392.Add("Zulu (zul)", "zul");
            // Last entry. The table is complete from here on, and only afterwards is the combo
            // touched, so the combo is filled from the finished dictionary.
            m_ISO6392.Add("Zuni (zun)", "zun");

            // Clearing first keeps repeated initialization from stacking a second full set of
            // labels under the first; it also drops any items the designer or earlier code placed
            // in the combo.
            comboBox.Items.Clear();
            // Only the labels go into the combo; the codes stay in the dictionary, so code reading
            // the combo's text has to pass it through GetISO369Value to get a code. The items
            // appear in the dictionary's key enumeration order, and no sorting is done here.
            foreach (string key in m_ISO6392.Keys)
            {
                // Each item is the plain label string, so the combo's selected item or typed text
                // is exactly a key of the dictionary when the user picks from the list.
                comboBox.Items.Add(key);
            }
        }

        /// <summary>
        /// Converts a label back to its code using the table built by InitializeISO6392Combo. It
        /// must not be called before that method, because the static field is still null then and
        /// the first lookup throws. A null key also throws, from ContainsKey, so the method never
        /// returns null for any call that completes.
        /// </summary>
        public static string GetISO369Value(string key)
        {
            // Starts as null, but both branches below overwrite it, so this initial value is never
            // what the method returns.
            string result = null;

            // Case-sensitive exact match on the full label. For example "English (en)" is found,
            // while "english (en)" or "English" is not and falls through to the else branch.
            if (m_ISO6392.ContainsKey(key))
            {
                // The key was just confirmed present, so TryGetValue always succeeds here and
                // sets the result.
                m_ISO6392.TryGetValue(key, out result);
            }
            else
            {
                // Unknown text passes through unchanged, which lets a caller supply a bare code or
                // free text directly: "fr" is not a key, so "fr" comes back as is. Misspelled
                // labels also come back unchanged, not as null or an error.
                result = key;
            }
            // Holds either the stored code for a known label or the caller's own string, never a
            // default or placeholder value.
            return result;
        }
    }
}
