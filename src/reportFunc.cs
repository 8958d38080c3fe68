/*
 * Builds harmonics and flicker test reports as RTF documents from results held in the static
 * globalVar class, then saves them. GenerateHarmReport and GenerateFlkReport each make a new A4
 * document with one section and call GenerateHeaderFooter for its header and page-numbered footer.
 * They then append runs at the document end, with Space supplying the line breaks: first a summary
 * block, then a loop over the phases that adds figures, and for harmonics also images and tables.
 * The harmonics report clears voltage pass flags and the flicker report writes dmax statistics
 * back into globalVar. Each returns 0 when saving succeeds, or -1 after a message box.
 */
namespace Hfa
{
    using System;

    using SautinSoft.Document;
    using SautinSoft.Document.Drawing;
    using SautinSoft.Document.Tables;

    /// <summary>
    /// Report builder whose methods take every input from globalVar and their parameters, so the
    /// empty constructor is all the set-up needed and one instance can build reports one after
    /// another.
    /// </summary>
    internal class reportFunc
    {
        private MainForm mForm { get; set; }

        public reportFunc()
        {
        }

        /// <summary>
        /// Appends one line-break character at the very end of rtfdoc, so the next run inserted at
        /// Content.End starts on a new line. The reports call it twice in a row to leave an empty
        /// line between blocks.
        /// </summary>
        public void Space(DocumentCore rtfdoc)
        {
            SpecialCharacter sp = new SpecialCharacter(rtfdoc, SpecialCharacterType.LineBreak);
            rtfdoc.Content.End.Insert(sp.Content);
        }

        /// <summary>
        /// Gives section s a default header and a default footer, both built against rtfdoc and
        /// added to s.HeadersFooters. The header is one bold Arial run holding the name from
        /// globalVar.sReportOem, held to 40 characters, then the local date and time, then the
        /// notice from globalVar.sReportOemCr, held to 15 characters, then an underscore rule. The
        /// footer is a rule followed by a paragraph with the entry assembly's version and live
        /// page-number fields. Both reports call this once, right after adding their only section.
        /// </summary>
        public void GenerateHeaderFooter(DocumentCore rtfdoc, Section s)
        {
            string sOem = "TELDARA";
            string sOemCr = "©TELDARA";
            // Read once, so the date and the time printed in the header come from the same instant
            // rather than from two clock reads.
            DateTime dt = DateTime.Now;

            /// Report Header Below..
            HeaderFooter head = new HeaderFooter(rtfdoc, HeaderFooterType.HeaderDefault);
            // Taken from the entry assembly, the executable that started the process, so the
            // footer shows the program's version rather than that of whichever assembly holds this
            // class.
            System.Version version = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;

            // Names over 40 characters are cut to their first 40. A name of exactly 40 takes the
            // else branch, where the padding loop starts at 40 and adds nothing.
            if(globalVar.sReportOem.Length > 40)
            {
                sOem = globalVar.sReportOem.Substring(0,40);
            }
            else
            {
                sOem = globalVar.sReportOem;
                // Each pass adds two spaces to the header's copy, one pass per missing character,
                // so a 30-character name gains 20 spaces; the global keeps the name as it is. A
                // null sReportOem throws at the Length check above.
                for(int i = globalVar.sReportOem.Length; i < 40; i++)
                {
                    sOem += "  ";
                }
            }

            // The notice is cut the same way as the name: a 20-character notice becomes its first
            // 15 characters, and one of exactly 15 is used as it is.
            if (globalVar.sReportOemCr.Length > 15)
            {
                sOemCr = globalVar.sReportOemCr.Substring(0,15);
            }
            else
            {
                sOemCr = globalVar.sReportOemCr;
                // This is the same padding as for the name, against 15. A 10-character notice runs
                // 5 passes and gains 10 spaces.
                for (int i = globalVar.sReportOemCr.Length; i < 15; i++)
                {
                    sOemCr += "  ";
                }
            }

            // The parts are joined with fixed runs of spaces into a single run at the start of the
            // header's content. {0:d} and {0:T} use the current culture's short date and long time
            // patterns, so under en-US a time of 14:05:09 prints as 2:05:09 PM. For a 10-character
            // name, the name's copy is 10 characters plus 60 spaces, 70 in all.
            head.Content.Start.Insert(sOem + "         " + String.Format("{0:d}", dt) + ", " 
                + String.Format("{0:T}", dt)
                + "        " + sOemCr + " __________________________________________________________________________________",
                new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            // The header shows in the section only once it is in the section's HeadersFooters
            // collection; building it alone does not attach it.
            s.HeadersFooters.Add(head);

            //Report Footer Below for pages number..

            HeaderFooter footer = new HeaderFooter(rtfdoc, HeaderFooterType.FooterDefault);
            // Inserted at the start of the footer's content before the paragraph is appended to
            // footer.Blocks, so the rule sits above the version and page-number line.
            footer.Content.Start.Insert("__________________________________________________________________________________");

            Paragraph par = new Paragraph(rtfdoc);
            par.ParagraphFormat.Alignment = HorizontalAlignment.Left;

            // Base format for the footer runs. Each run and field below gets its own Clone, so no
            // two document elements share one CharacterFormat object.
            CharacterFormat cf = new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true };

            // The version is joined through Version.ToString, giving all four parts, such as
            // 1.2.0.0. No custom tab stops are set, so the seven tabs push "Page" to the right
            // along the paragraph's default stops.
            par.Content.Start.Insert("HFa Program - version " + version + "\t\t\t\t\t\t\tPage ", cf.Clone());
            // A Page field renders as the number of the page it sits on, and the NumPages field
            // below renders as the page count, so a footer reads like "Page 3 of 7". Both fields
            // are inserted at the paragraph's end in turn, with the " of " run between them.
            Field curPageField = new Field(rtfdoc, FieldType.Page);
            curPageField.CharacterFormat = cf.Clone();
            par.Content.End.Insert(curPageField.Content);
            par.Content.End.Insert(" of ", cf.Clone());
            Field totalPageField = new Field(rtfdoc, FieldType.NumPages);
            totalPageField.CharacterFormat = cf.Clone();
            par.Content.End.Insert(totalPageField.Content);
            // The paragraph goes after the rule inserted earlier, and only then is the finished
            // footer attached to the section.
            footer.Blocks.Add(par);
            s.HeadersFooters.Add(footer);
        }

        /// <summary>
        /// Builds and saves the harmonics report for totalPhase phases; phase labels exist for A, B
        /// and C. The summary comes first: the overall result, the source qualification and the
        /// operator details. Then, for each phase, the code adds general data, optional Class-C
        /// detail, two images, the current harmonics table, the 150% and 200% window tables where
        /// present, and the power source table. The only globalVar values it writes are
        /// bOverAllVoltHarmPass entries. It returns 0 when the saves succeed and -1 when either
        /// throws.
        /// </summary>
        public int GenerateHarmReport(int totalPhase)
        {
            // Starting result text. In the passing Class-C branch, if no power latch is set and
            // none of the three L25 flags is 0, nothing reassigns pf and this "PASS" is what gets
            // printed.
            string pf = "PASS";
            string sVoltHarmPf;
            string sTestClass;
            // Filled only for limit selections 4, 5 and 7, where it holds the rated-or-measured
            // wording for the class line.
            string sLims = "";
            // This is the divisor for the cell widths of the six-column table; the nine-column
            // tables divide by 9.
            int totalCells = 8;
            // A new document for each call, so nothing from an earlier report carries over. Every
            // element below is created against this instance.
            DocumentCore rtfdoc = new DocumentCore();
            // Serial is a static property assigned through the type, so its value is shared by the
            // whole process rather than tied to rtfdoc.
            DocumentCore.Serial = "YOUR-SERIAL-HERE";

            Section section = new Section(rtfdoc);
            // Captured once at the start. A live run prints this date as the test date.
            DateTime dt = DateTime.Now;

            section.PageSetup.PaperType = PaperType.A4;
            section.PageSetup.Orientation = Orientation.Portrait;
            // The section is added before any text. As the document's only section, it receives
            // every later insert at rtfdoc.Content.End and every section.Blocks.Add.
            rtfdoc.Sections.Add(section);
            GenerateHeaderFooter(rtfdoc, section);

            // Each summary line is a label, tabs that line the value up on the default tab stops,
            // and a value from globalVar, all in bold Arial 11. The Space after each line starts
            // the next one.
            rtfdoc.Content.End.Insert("Test File:\t\t\t" + globalVar.sHarmTestFile, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("EUT:\t\t\t\t" + globalVar.sEut, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Test Standard:\t\tTest per " + globalVar.sHarmTestStandard, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Test Class:\t\t\t", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            // Limit selections 4 and 5 add the rated fundamental current to the class text, and
            // only phase A's iMeasRatedUsed entry chooses the wording. With dRatedIfund 16 and
            // iMeasRatedUsed[0] equal to 1, the line ends "- 16 Amp, Rated value is used". The
            // double is joined with its default ToString, so no fixed number of decimals applies.
            if (globalVar.iTestClassLimitsSelected == 4 || globalVar.iTestClassLimitsSelected == 5) // EN61000-3-12 OR IEC61000-3-12
            {
                if (globalVar.iMeasRatedUsed[0] == 1)
                    sLims = "Rated value is used";
                else
                    sLims = "Measured value is used";

                sTestClass = globalVar.sHarmTestClass + "- " + globalVar.dRatedIfund + " Amp, " + sLims;
                rtfdoc.Content.End.Insert(sTestClass, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            }
            else if (globalVar.iTestClassLimitsSelected == 7) // JIS C 6200
            {
                if (globalVar.iMeasRatedUsed[0] == 1)
                    sLims = "Rated value is used";
                else
                    sLims = "Measured value is used";

                // Selection 7 prints rated power instead of current, again worded from phase A's
                // flag alone. With dRatedPower 300 and a flag of 0, the line ends "- 300 Watt,
                // Measured value is used".
                sTestClass = globalVar.sHarmTestClass + "- " + globalVar.dRatedPower + " Watt, " + sLims;
                rtfdoc.Content.End.Insert(sTestClass, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            }
            else
            {
                // Every other limit selection prints the class text unchanged.
                sTestClass = globalVar.sHarmTestClass;
                rtfdoc.Content.End.Insert(sTestClass, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            }

            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Test Result:\t\t\t", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            // The checks run in a fixed order: an aborted test is reported as not completed
            // whatever the pass flags say. Otherwise the branch depends on all three entries of
            // bOverAllCurrHarmPass being true. These are read whatever totalPhase is, so the array
            // needs three entries even for a single-phase test.
            if (globalVar.bTestAborted == true)
            {
                pf = "Test not completed";
                rtfdoc.Content.End.Insert(pf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.Brown });
            }
            else if (globalVar.bOverAllCurrHarmPass[0] == true && globalVar.bOverAllCurrHarmPass[1] == true && globalVar.bOverAllCurrHarmPass[2] == true)
            {
                // A passing Class A earns the "POHC Allowable" suffix only when no phase latched a
                // 150% failure and bClassAPohcFailFlag is false. Any 150% latch, or a set POHC
                // flag, leaves plain "PASS".
                if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                {
                    if (globalVar.b150pctFailLatched[0] == false && globalVar.b150pctFailLatched[1] == false && globalVar.b150pctFailLatched[2] == false)
                    {
                        if (globalVar.bClassAPohcFailFlag == false)
                            pf = "PASS - POHC Allowable";
                        else
                            pf = "PASS";
                    }
                    else
                        pf = "PASS";
                }
                else if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsD)
                {
                    // Class D reports a power-range latch instead of a plain pass. The minimum
                    // check comes first, so when both a below-75 W and an above-600 W latch are
                    // set, only the minimum message shows.
                    if (globalVar.bClassDLessThan75wLatched[0] == true || globalVar.bClassDLessThan75wLatched[1] == true || globalVar.bClassDLessThan75wLatched[2] == true)
                        pf = "Minimum power for Class-D is 75 Watt";
                    else if (globalVar.bClassDMoreThan600wLatched[0] == true || globalVar.bClassDMoreThan600wLatched[1] == true || globalVar.bClassDMoreThan600wLatched[2] == true)
                        pf = "Maximum power for Class-D is 600 Watt";
                    else
                        pf = "PASS";
                }
                else if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC || globalVar.iTestClassJisLimitsSelected == (int)ClassType.ClsC)
                {
                    // This branch is also taken when the JIS limits selection equals Class C. The
                    // order is the below-5 W latch, then the above-25 W latch, then the three L25
                    // flags, where the first flag equal to 0 supplies the suffix. ClassDPf 1,
                    // WaveformPf 0 and ThdHarmPf 0 give "PASS - Current Waveforms", because the
                    // waveform test is reached before the THD one.
                    if (globalVar.bClassCLessThan5wLatched[0] == true || globalVar.bClassCLessThan5wLatched[1] == true || globalVar.bClassCLessThan5wLatched[2] == true)
                        pf = "Minimum power for Class-C is 5 Watt";
                    else if (globalVar.bClassCMoreThan25wLatched[0] == true || globalVar.bClassCMoreThan25wLatched[1] == true || globalVar.bClassCMoreThan25wLatched[2] == true)
                    {
                        // Both tests run. Since iHfaTestSelected holds one value, at most one of
                        // them assigns; for any other test type, pf keeps its starting "PASS".
                        if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
                            pf = "Maximum power for Class-D is 25 Watt";

                        if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
                            pf = "Maximum power for Class-D is 35 Watt";
                    }
                    else if (globalVar.iL25WattsClassDPf == 0)
                        pf = "PASS - Table-3 Class D limits";
                    else if (globalVar.iL25WattsWaveformPf == 0)
                        pf = "PASS - Current Waveforms";
                    else if (globalVar.iL25WattsThdHarmPf == 0)
                        pf = "PASS - THD limits";
                }
                else
                    pf = "PASS";

                // The colour comes from the power latches of both classes on all three phases, not
                // from the selected class or the chosen message. Any latch gives brown; none gives
                // dark green.
                if (globalVar.bClassDLessThan75wLatched[0] == true || globalVar.bClassDLessThan75wLatched[1] == true || globalVar.bClassDLessThan75wLatched[2] == true
                    || globalVar.bClassDMoreThan600wLatched[0] == true || globalVar.bClassDMoreThan600wLatched[1] == true || globalVar.bClassDMoreThan600wLatched[2] == true
                    || globalVar.bClassCLessThan5wLatched[0] == true || globalVar.bClassCLessThan5wLatched[1] == true || globalVar.bClassCLessThan5wLatched[2] == true
                    || globalVar.bClassCMoreThan25wLatched[0] == true || globalVar.bClassCMoreThan25wLatched[1] == true || globalVar.bClassCMoreThan25wLatched[2] == true)
                {
                    rtfdoc.Content.End.Insert(pf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.Brown });
                }
                else
                    rtfdoc.Content.End.Insert(pf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.DarkGreen });
            }
            else
            {
                // A failing Class A names the first latched cause in this order: 90% average, 200%
                // window, 150% counter, POHC, and finally "100% average". The counter text uses
                // phase A's counter alone. With iClassAPfCounter[0] 450 and iTestWindow 3, the
                // divisor is 3 * 60 * 5 = 900, and the text reads "FAIL - 50 of time > 150%".
                if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                {
                    if (globalVar.bClassA90pctFailLatched == true)
                        pf = "FAIL - 90% average";
                    else if (globalVar.bClassA200pctFailLatched == true)
                        pf = "FAIL - 200% maximum window";
                    else if (globalVar.bClassACounterFailLatched == true)
                        pf = "FAIL - " + globalVar.iClassAPfCounter[0] * 100 / (globalVar.iTestWindow * 60 * 5)  + " of time > 150%";
                    else if (globalVar.bClassAPohcFailFlag == true)
                        pf = "FAIL - POHC Limit"; 
                    else
                        pf = "FAIL - 100% average";
                }
                else if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC)
                {
                    // The failing Class-C checks follow the passing ones, except that the L25
                    // flags are tested for 1, so the first failed check names the cause. A
                    // ClassDPf of 1 wins over waveform and THD failures. This branch tests
                    // iTestClassLimitsSelected alone, not the JIS selection.
                    if (globalVar.bClassCLessThan5wLatched[0] == true || globalVar.bClassCLessThan5wLatched[1] == true || globalVar.bClassCLessThan5wLatched[2] == true)
                        pf = "Minimum power for Class-C is 5 Watt";
                    else if (globalVar.bClassCMoreThan25wLatched[0] == true || globalVar.bClassCMoreThan25wLatched[1] == true || globalVar.bClassCMoreThan25wLatched[2] == true)
                    {
                        if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Harm)
                            pf = "Maximum power for Class-D is 25 Watt";

                        if (globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.JiscHarm)
                            pf = "Maximum power for Class-D is 35 Watt";
                    }
                    else if (globalVar.iL25WattsClassDPf == 1)
                        pf = "FAIL - All (7.4.3)";
                    else if (globalVar.iL25WattsWaveformPf == 1)
                        pf = "FAIL - Current Waveforms";
                    else if (globalVar.iL25WattsThdHarmPf == 1)
                        pf = "FAIL - THD limits";
                }
                else if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsD)
                {
                    // A Class-D failure reports a power-range latch first, in the same
                    // minimum-then-maximum order as the passing branch, and otherwise a plain
                    // "FAIL".
                    if (globalVar.bClassDLessThan75wLatched[0] == true || globalVar.bClassDLessThan75wLatched[1] == true || globalVar.bClassDLessThan75wLatched[2] == true)
                        pf = "Minimum power for Class-D is 75 Watt";
                    else if (globalVar.bClassDMoreThan600wLatched[0] == true || globalVar.bClassDMoreThan600wLatched[1] == true || globalVar.bClassDMoreThan600wLatched[2] == true)
                        pf = "Maximum power for Class-D is 600 Watt";
                    else
                        pf = "FAIL";
                }
                else
                    pf = "FAIL";

                // In the failing branch only the Class-D power latches turn the text brown; a
                // Class-C power message here is printed in red.
                if (globalVar.bClassDLessThan75wLatched[0] == true || globalVar.bClassDLessThan75wLatched[1] == true || globalVar.bClassDLessThan75wLatched[2] == true
                    || globalVar.bClassDMoreThan600wLatched[0] == true || globalVar.bClassDMoreThan600wLatched[1] == true || globalVar.bClassDMoreThan600wLatched[2] == true)
                {
                    rtfdoc.Content.End.Insert(pf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.Brown });
                }
                else
                    rtfdoc.Content.End.Insert(pf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
            }

            Space(rtfdoc);
            // Replays print the stored replay date. A live test prints today's date in the current
            // culture's short format.
            if (globalVar.bSimMode == true)
                rtfdoc.Content.End.Insert("Test Date:\t\t\t" + globalVar.sReplayDate, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            else
                rtfdoc.Content.End.Insert("Test Date:\t\t\t" + String.Format("{0:d}", dt), new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });

            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Start Time:\t\t\t" + globalVar.sStartTime, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Stop Time:\t\t\t" + globalVar.sStopTime, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            // dTestTime is joined with its default ToString, so it shows as many decimals as the
            // value holds, such as 10.5 or 10.25, unlike the fixed formats used for the
            // measurements.
            rtfdoc.Content.End.Insert("Test Duration (min):\t\t" + globalVar.dTestTime, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            Space(rtfdoc);

            // The heading is underlined, and the standard text follows on the same line after a
            // tab, in a separate run without underline.
            rtfdoc.Content.End.Insert("Source Qualification:", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true, UnderlineStyle = UnderlineType.Single });
            rtfdoc.Content.End.Insert("\tCompliance with IEC61000-3-2", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            // The label is written before the verdict is known, so the loop below settles the
            // flags before the verdict run joins this line.
            rtfdoc.Content.End.Insert("Power Source Distortion:\t", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            // Clears a phase's overall voltage pass flag when any of its 40 voltage harmonic flags
            // is 1. It never sets a flag to true, so a phase shows OK only if its flag was already
            // true on entry. A flag cleared here stays cleared until other code resets it.
            for (int j = 0; j < totalPhase; j++)
            {
                for (int i = 0; i < 40; i++)
                {
                    // Index i is harmonic i + 1, the numbering the tables below print, so this
                    // loop covers harmonics 1 to 40, the fundamental included.
                    if (globalVar.iVoltHarmPfFlag[j, i] == 1)
                        globalVar.bOverAllVoltHarmPass[j] = false;
                }
            }

            // All three phase flags are read here too. Flags for phases beyond totalPhase are not
            // touched by the loop and keep the value they held.
            if(globalVar.bOverAllVoltHarmPass[0] == true && globalVar.bOverAllVoltHarmPass[1] == true && globalVar.bOverAllVoltHarmPass[2] == true)
            {
                sVoltHarmPf = "OK";
                rtfdoc.Content.End.Insert(sVoltHarmPf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.DarkGreen });
            }
            else
            {
                sVoltHarmPf = "Exceeds tolerance and/or distortion limits";
                rtfdoc.Content.End.Insert(sVoltHarmPf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
            }

            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Customer:\t\t\t" + globalVar.sCustomer, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Test By:\t\t\t" + globalVar.sOperator, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Comments:\t\t\t" + globalVar.sComments, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            // Two breaks leave an empty line before the first phase block.
            Space(rtfdoc);
            Space(rtfdoc);

            string sPhase = "";

            // One block per phase, each holding its figures, images and tables. The arrays read
            // here are indexed by phase, so each needs at least totalPhase rows.
            for (int phase = 0; phase < totalPhase; phase++)
            {
                // Labels exist for indices 0, 1 and 2; any other index keeps the label set on the
                // previous pass.
                if (phase == 0)
                    sPhase = "(Phase A)";
                else if (phase == 1)
                    sPhase = "(Phase B)";
                else if (phase == 2)
                    sPhase = "(Phase C)";

                // The second and third phases each begin after a column break instead of straight
                // after the previous phase's last table.
                if (phase > 0) // for 2nd & 3rd phases
                {
                    section.Content.End.Insert(new SpecialCharacter(rtfdoc, SpecialCharacterType.ColumnBreak).Content);
                }
                rtfdoc.Content.End.Insert("General Test Data:  " + sPhase, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true, UnderlineStyle = UnderlineType.Single });
                Space(rtfdoc);
                // Frequency is one value shared by all phases, while voltage comes from this
                // phase's entry. The tab runs line each second label and value up across these
                // paired lines.
                rtfdoc.Content.End.Insert("Vrms (Volts):\t\t\t" + globalVar.dVoltRms[phase].ToString("0.00") + "\t\t\tFrequency (Hz):\t\t" + globalVar.dTestFreq.ToString("0.00"), new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });

                Space(rtfdoc);
                rtfdoc.Content.End.Insert("I_rms (Amps):\t\t\t" + globalVar.dCurrRms[phase].ToString("0.000") + "\t\t\tPower (VA):\t\t\t" + globalVar.dVaPower[phase].ToString("0.0") ,
                                           new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });

                Space(rtfdoc);
                // I_fund is entry 0 of the filtered current harmonics, which is harmonic 1 under
                // the i + 1 numbering.
                rtfdoc.Content.End.Insert("I_fund (Amps):\t\t\t" + globalVar.dFilteredCurrHarm[phase, 0].ToString("0.000") + "\t\t\tPower (W):\t\t\t" + globalVar.dRealPower[phase].ToString("0.0"),
                                           new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });

                Space(rtfdoc);
                // Each value is rounded to the places in its format string: a peak of 12.3456 A
                // prints as 12.346.
                rtfdoc.Content.End.Insert("I_peak (Amps):\t\t\t" + globalVar.dCurrPeakHold[phase].ToString("0.000") + "\t\t\tPower Factor:\t\t\t" + globalVar.dPowerFactor[phase].ToString("0.000"),
                                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });

                Space(rtfdoc);
                rtfdoc.Content.End.Insert("V-THD (%):\t\t\t" + globalVar.dVoltThd[phase].ToString("0.000") + "\t\t\tI-THD (%):\t\t\t" + globalVar.dCurrThd[phase].ToString("0.000"),
                                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });

                Space(rtfdoc);

                // The POHC line appears only for Class A with a non-zero limit, so a limit of 0
                // hides it. It turns red only when the phase value is strictly above the limit; a
                // value equal to the limit prints in black.
                if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA && globalVar.dHarmClassAPohcLimit != 0) // class-A
                {
                    if (globalVar.dHarmClassAPohc[phase] > globalVar.dHarmClassAPohcLimit)
                        rtfdoc.Content.End.Insert("POHC (A):\t\t\t" + globalVar.dHarmClassAPohc[phase].ToString("0.000") + "\t\t\tPOHC Limit (A):\t\t" + globalVar.dHarmClassAPohcLimit.ToString("0.000"),
                                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Red });
                    else
                        rtfdoc.Content.End.Insert("POHC (A):\t\t\t" + globalVar.dHarmClassAPohc[phase].ToString("0.000") + "\t\t\tPOHC Limit (A):\t\t" + globalVar.dHarmClassAPohcLimit.ToString("0.000"),
                                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Black });

                    Space(rtfdoc);
                }

                // Ends with tabs and no line break, so the power figures inserted next land on the
                // same line.
                rtfdoc.Content.End.Insert("I-THC (A):\t\t\t" + globalVar.dCurrThc[phase].ToString("0.000") + "\t\t\t", 
                                    new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Black });

                // Minimum and peak power turn red when any phase latched a Class-D power-range
                // fault, whatever class was selected. The same latch state colours every phase's
                // line alike.
                if (globalVar.bClassDMoreThan600wLatched[0] == true || globalVar.bClassDMoreThan600wLatched[1] == true || globalVar.bClassDMoreThan600wLatched[2] == true
                    || globalVar.bClassDLessThan75wLatched[0] == true || globalVar.bClassDLessThan75wLatched[1] == true || globalVar.bClassDLessThan75wLatched[2] == true)
                {
                    rtfdoc.Content.End.Insert("Meas. Pwr (Min / Max) " + globalVar.dMinPower[phase].ToString("0.0") + "W/" + globalVar.dPeakPower[phase].ToString("0.0") + "W", 
                                        new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Red });
                }
                else
                 {
                    rtfdoc.Content.End.Insert("Meas. Pwr (Min / Max) " + globalVar.dMinPower[phase].ToString("0.0") + "W/" + globalVar.dPeakPower[phase].ToString("0.0") + "W", 
                                        new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Black });
                }
                Space(rtfdoc);

                // Index 4 is the fifth harmonic under the same i + 1 numbering used by the tables.
                rtfdoc.Content.End.Insert("Phase angle of H5 (deg):\t" + globalVar.dH5InstPhase[phase, 4].ToString("0.0"), 
                                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Black });

                // Class C adds waveform detail. When all phases pass and ClassDPf is not 0, the
                // waveform figures print in black if WaveformPf is 0; otherwise the THD line
                // prints if ThdHarmPf is 0 under the IEC standard. A ClassDPf of 0 adds nothing.
                // The limits in these lines are fixed text, not values read from globalVar.
                if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsC)
                {
                    if (globalVar.bOverAllCurrHarmPass[0] == true && globalVar.bOverAllCurrHarmPass[1] == true && globalVar.bOverAllCurrHarmPass[2] == true)
                    {
                        if (globalVar.iL25WattsClassDPf != 0)
                        {
                            if (globalVar.iL25WattsWaveformPf == 0)
                            {
                                Space(rtfdoc);
                                // Maximum-current angle, start and stop currents, and the 3rd and
                                // 5th harmonic values are single globalVar values, not per-phase
                                // entries, so every phase block prints the same figures.
                                rtfdoc.Content.End.Insert("Max Curr @ (deg) :\t\t" + globalVar.dMaxCurrDegree.ToString("0.00") + "\t\t\tMax Curr Limit (deg):\t\t65.00",
                                                new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Black });
                                Space(rtfdoc);
                                // Math.Abs prints magnitudes only: a stored start current of
                                // -0.125 prints as 0.125.
                                rtfdoc.Content.End.Insert("Start Current (A) :\t\t" + Math.Abs(globalVar.dStartCurrFlowMin).ToString("0.000") + "\t\t\tStop Current (A):\t\t" + Math.Abs(globalVar.dStopCurrFlowMin).ToString("0.000"),
                                                new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Black });
                                Space(rtfdoc);
                                rtfdoc.Content.End.Insert("3rd Harm (%) :\t\t\t" + globalVar.dThirdHarm.ToString("0.00") + "\t\t\t3rd Harm Limit (%):\t\t86.00",
                                                new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Black });
                                Space(rtfdoc);
                                rtfdoc.Content.End.Insert("5th Harm (%) :\t\t\t" + globalVar.dFifthHarm.ToString("0.00") + "\t\t\t5th Harm Limit (%):\t\t61.00",
                                                new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Black });
                            }
                            else if (globalVar.iL25WattsThdHarmPf == 0 && globalVar.iHarmTestStandard == (int)globalVar.TestStandardHarmonic.TestStandard61000) // IEC
                            {
                                Space(rtfdoc);
                                // This line is reached only on a passing result, so it is black.
                                rtfdoc.Content.End.Insert("I-THD (%):\t\t\t" + globalVar.dCurrThd[phase].ToString("0.00") + "\t\t\tI-THD Limit (%):\t\t70.00",
                                                new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Black });
                            }
                        }
                    }
                    else
                    {
                        // When any phase fails, every detail line is printed in red whichever
                        // check failed. This includes the THD line, which the passing case shows
                        // only under the IEC standard.
                        Space(rtfdoc);
                        rtfdoc.Content.End.Insert("Max Curr @ (deg) :\t\t" + globalVar.dMaxCurrDegree.ToString("0.00") + "\t\t\tMax Curr Limit (deg):\t\t65.00",
                                        new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Red });
                        Space(rtfdoc);
                        rtfdoc.Content.End.Insert("Start Current (A) :\t\t" + Math.Abs(globalVar.dStartCurrFlowMin).ToString("0.000") + "\t\t\tStop Current (A):\t\t" + Math.Abs(globalVar.dStopCurrFlowMin).ToString("0.000"),
                                        new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Red });
                        Space(rtfdoc);
                        rtfdoc.Content.End.Insert("3rd Harm (%) :\t\t\t" + globalVar.dThirdHarm.ToString("0.00") + "\t\t\t3rd Harm Limit (%):\t\t86.00",
                                        new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Red });
                        Space(rtfdoc);
                        rtfdoc.Content.End.Insert("5th Harm (%) :\t\t\t" + globalVar.dFifthHarm.ToString("0.00") + "\t\t\t5th Harm Limit (%):\t\t61.00",
                                        new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Red });
                        Space(rtfdoc);
                        rtfdoc.Content.End.Insert("I-THD (%):\t\t\t" + globalVar.dCurrThd[phase].ToString("0.00") + "\t\t\tI-THD Limit (%):\t\t70.00",
                                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.Red });
                    }
                }

                // The heading text starts with a newline, which separates it from the line before.
                // The image paragraph added below follows it in the section.
                rtfdoc.Content.End.Insert("\nHarmonic Spectrum", new CharacterFormat() { FontName = "Arial", Size = 10, UnderlineStyle = UnderlineType.Single, Bold = true }); //adding picture
                // Each image is read from the file path stored for this phase and laid out inline
                // at 300 by 150. This runs before the try block around the saves, so an exception
                // while building the document reaches the caller instead of producing the -1
                // return.
                Picture picTop = new Picture(rtfdoc, Layout.Inline(new Size(300, 150)), globalVar.sTrPathTopImg[phase]);
                Paragraph paraPictureTop = new Paragraph(rtfdoc);
                paraPictureTop.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                paraPictureTop.Inlines.Add(picTop);
                // Adding the paragraph to section.Blocks appends it after everything already in
                // the section, which is where rtfdoc.Content.End points while the document has
                // this one section.
                section.Blocks.Add(paraPictureTop);

                rtfdoc.Content.End.Insert("\nVoltage & Current Waveform", new CharacterFormat() { FontName = "Arial", Size = 10, UnderlineStyle = UnderlineType.Single, Bold = true }); //adding picture
                Picture picBottom = new Picture(rtfdoc, Layout.Inline(new Size(300, 150)), globalVar.sTrPathBottomImg[phase]);
                Paragraph paraPictureBottom = new Paragraph(rtfdoc);
                paraPictureBottom.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                paraPictureBottom.Inlines.Add(picBottom);
                section.Blocks.Add(paraPictureBottom);

                // A column break separates the images from the harmonics table that follows.
                section.Content.End.Insert(new SpecialCharacter(rtfdoc, SpecialCharacterType.ColumnBreak).Content);
                rtfdoc.Content.End.Insert("\nCurrent Harmonics (values at the end of test)", new CharacterFormat() { FontName = "Arial", Size = 10, UnderlineStyle = UnderlineType.Single, Bold = true });

                Table tableCurrHarm = new Table(rtfdoc);
                // 155 mm converts to about 439.4 points, the preferred width used by every table
                // in a phase block.
                double totalWidth = LengthUnitConverter.Convert(155, LengthUnit.Millimeter, LengthUnit.Point);
                tableCurrHarm.TableFormat.PreferredWidth = new TableWidth(totalWidth, TableWidthUnit.Point);
                tableCurrHarm.TableFormat.Alignment = HorizontalAlignment.Left;

                // Row 0 is the header. Rows 1 to 39 hold indices 1 to 39, printed as harmonics 2
                // to 40, so index 0, the fundamental, has no row in this table.
                for (int i = 0; i < 40; i++)
                {
                    TableRow tableRow = new TableRow(rtfdoc);

                    // Nine columns: number, average, 100% limit, percent of limit, average result,
                    // maximum result, window value, window limit and percent of maximum.
                    for (int j = 0; j < 9; j++)
                    {
                        // Create an instance of the TableCell class
                        TableCell tableCell = new TableCell(rtfdoc);
                        tableCell.CellFormat.Borders.SetBorders(MultipleBorderTypes.Outside, BorderStyle.Single, Color.Black, 2);
                        // Each of the 9 cells asks for 1/9 of the table width: 155 mm is about
                        // 439.4 pt, so a cell is about 48.8 pt.
                        tableCell.CellFormat.PreferredWidth = new TableWidth((totalWidth / 9), TableWidthUnit.Point);

                        // The header row keeps this shade. Data rows that are not skipped are
                        // recoloured.
                        if (i == 0)
                            tableCell.CellFormat.BackgroundColor = new Color(0xADD8E6);

                        // The cell joins the row before it is filled, so Cells[0] exists for the
                        // row check below even when every cell is skipped.
                        tableRow.Cells.Add(tableCell);

                        // Add paragraph to the cell
                        Paragraph tableCellParagraph = new Paragraph(rtfdoc);
                        tableCellParagraph.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        // 0.05 mm is about 0.14 points above and below each cell's text, which
                        // keeps the rows tight.
                        tableCellParagraph.ParagraphFormat.SpaceBefore = LengthUnitConverter.Convert(0.05, LengthUnit.Millimeter, LengthUnit.Point);
                        tableCellParagraph.ParagraphFormat.SpaceAfter = LengthUnitConverter.Convert(0.05, LengthUnit.Millimeter, LengthUnit.Point);

                        // Header cells keep the header shade and get bold text with no colour set.
                        if (i == 0)
                        {
                            if (j == 0)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm No."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if(j == 1)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Ave."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 2)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Limit (100%)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 3)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "% Of Limits"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 4)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Result (Ave.)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 5)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Result (Max.)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 6)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Win."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 7)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Win. (150%)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 8)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "% Of Max"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                        }
                        else
                        {
                            // A `continue` here skips the fill of this cell, so a hidden harmonic's
                            // cells stay empty and its row is left out of the table below. When
                            // the waveform check failed (flag 1), only indices 1, 2, 4, 6, 8 and 10
                            // are filled, which are harmonics 2, 3, 5, 7, 9 and 11. This test is
                            // made before the Class-D one, so it wins when both flags are 1.
                            if (globalVar.iL25WattsWaveformPf == 1) // Below do not include harms for Class-C Waveform Failed
                            {
                                if (i == 3 || i == 5 || i == 7 || i == 9 || i > 10)
                                continue;
                            }
                            else if(globalVar.iL25WattsClassDPf == 1) // Below include only the 3rd and 5th harms for Class-C
                            {
                                // Under the Class-D flag only indices 2 and 4 remain, printed as
                                // harmonics 3 and 5, so the table has just the header and two data
                                // rows.
                                if (i == 0 || i == 1 || i == 3 || i > 4)
                                    continue;
                            }

                            // The data shade is set first; the two result columns replace it with
                            // a pass or fail colour.
                            tableCell.CellFormat.BackgroundColor = new Color(0xE0FFFF);

                            // The first column prints i + 1 as the harmonic number. Value columns
                            // are rounded to four decimals and percent columns to one.
                            if (j == 0)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", i + 1), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 1)
                            {
                                // The average and the percent-of-limit cell both turn red when
                                // this phase's average flag for the harmonic is non-zero.
                                if (globalVar.iAvePfFlag[phase, i] == 0)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.runningAveHarm[phase, i].ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                else
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.runningAveHarm[phase, i].ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Red });
                            }
                            else if (j == 2)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.dCurrHarmLimits[phase, i].ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                            else if (j == 3)
                            {
                                if (globalVar.iAvePfFlag[phase, i] == 0)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.dPctOfLimitsAve[phase, i].ToString("0.0")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                else
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.dPctOfLimitsAve[phase, i].ToString("0.0")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Red });
                            }
                            else if (j == 4)
                            {
                                // The average result shows PASS on the pass colour when the flag
                                // is 0. For a failed Class-A harmonic at index 20 or above, which
                                // is harmonic 21 and up, it shows HIGH when bUsedPohcToPass is
                                // set. Every other failure shows FAIL, and both failing texts use
                                // the same fail colour.
                                if(globalVar.iAvePfFlag[phase, i] == 0)
                                {
                                    tableCell.CellFormat.BackgroundColor = new Color(0x008000);
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "PASS"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.White });
                                }
                                else if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                                {
                                    if(i < 20)
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0xFF0000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "FAIL"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Yellow });
                                    }
                                    else if(globalVar.bUsedPohcToPass)
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0xFF0000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "HIGH"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Yellow });
                                    }
                                    else
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0xFF0000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "FAIL"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Yellow });
                                    }
                                }    
                                else
                                {
                                    tableCell.CellFormat.BackgroundColor = new Color(0xFF0000);
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "FAIL"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Yellow });
                                }
                            }
                            else if (j == 5)
                            {
                                // The maximum result, and the window value and percent-of-maximum
                                // cells after it, follow iMaxPfFlag rather than the average flag.
                                if (globalVar.iMaxPfFlag[phase, i] == 0)
                                {
                                    tableCell.CellFormat.BackgroundColor = new Color(0x008000);
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "PASS"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.White });
                                }
                                else
                                {
                                    tableCell.CellFormat.BackgroundColor = new Color(0xFF0000);
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "FAIL"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Yellow });
                                }
                            }
                            else if (j == 6)
                            {
                                if (globalVar.iMaxPfFlag[phase, i] == 0)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.dPkHoldFilteredCurrHarm[phase, i].ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                else
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.dPkHoldFilteredCurrHarm[phase, i].ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Red });
                            }
                            else if (j == 7)
                            {
                                // For Class A with a failed maximum or any 150% counts on this
                                // phase, the window limit is twice the entry in
                                // dXmlCurrHarmLimits. Otherwise it is 1.5 times this phase's
                                // limit. For a limit of 1.08 A, the two rules give 2.1600 and
                                // 1.6200.
                                if (globalVar.iMaxPfFlag[phase, i] == 1 || globalVar.iClassAPfCounter[phase] > 0)
                                {
                                    if (globalVar.iTestClassLimitsSelected == (int)ClassType.ClsA)
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", (globalVar.dXmlCurrHarmLimits[i] * 2).ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                    else
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", (globalVar.dCurrHarmLimits[phase, i] * 1.5).ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                }
                                else
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", (globalVar.dCurrHarmLimits[phase, i] * 1.5).ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                            }
                            else if (j == 8)
                            {
                                if (globalVar.iMaxPfFlag[phase, i] == 0)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.dPctOfLimitsMax[phase, i].ToString("0.0")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                else
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.dPctOfLimitsMax[phase, i].ToString("0.0")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Red });
                            }
                        }
                        // Header cells and filled cells get their paragraph here. A skipped cell
                        // never reaches this line, so its Blocks stay empty.
                        tableCell.Blocks.Add(tableCellParagraph);
                    }
                    // A row whose cells were all skipped above is left out.
                    if (tableRow.Cells[0].Blocks.Count > 0) tableCurrHarm.Rows.Add(tableRow);
                }
                // The table is appended to the section after its heading run, once all its rows
                // are built.
                section.Blocks.Add(tableCurrHarm);

                ////////////// START - Harmonic table for 150%
                if (globalVar.s150pctFailedData[phase, 241] == "true")
                {
                    // The window tables read a per-phase string array laid out in blocks of 40:
                    // averages at 0, percent of limits at 40, average results at 80, window values
                    // at 120, percent of maximum at 160 and maximum results at 200. The window
                    // number sits at 240 and the flag at 241. The table is built only when the
                    // flag is exactly the string "true", compared case-sensitively.
                    rtfdoc.Content.End.Insert(new SpecialCharacter(rtfdoc, SpecialCharacterType.ColumnBreak).Content);
                    // The window number is printed exactly as stored at index 240.
                    rtfdoc.Content.End.Insert("\nCurrent Harmonics (150% of limits exceeded in window number " + globalVar.s150pctFailedData[phase, 240] + ")", new CharacterFormat() { FontName = "Arial", Size = 10, UnderlineStyle = UnderlineType.Single, Bold = true });

                    Table table150 = new Table(rtfdoc);
                    double total150Width = LengthUnitConverter.Convert(155, LengthUnit.Millimeter, LengthUnit.Point);
                    table150.TableFormat.PreferredWidth = new TableWidth(total150Width, TableWidthUnit.Point);
                    table150.TableFormat.Alignment = HorizontalAlignment.Left;

                    // Rows follow the main table: a header row, then harmonics 2 to 40, with the
                    // same Class-C row filters.
                    for (int i = 0; i < 40; i++)
                    {
                        TableRow tableRow = new TableRow(rtfdoc);

                        for (int j = 0; j < 9; j++)
                        {
                            // Create an instance of the TableCell class
                            TableCell tableCell = new TableCell(rtfdoc);
                            tableCell.CellFormat.Borders.SetBorders(MultipleBorderTypes.Outside, BorderStyle.Single, Color.Black, 2);
                            tableCell.CellFormat.PreferredWidth = new TableWidth((total150Width / 9), TableWidthUnit.Point);

                            if (i == 0)
                                tableCell.CellFormat.BackgroundColor = new Color(0xADD8E6);

                            tableRow.Cells.Add(tableCell);

                            // Add paragraph to the cell
                            Paragraph tableCellParagraph = new Paragraph(rtfdoc);
                            tableCellParagraph.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                            tableCellParagraph.ParagraphFormat.SpaceBefore = LengthUnitConverter.Convert(0.05, LengthUnit.Millimeter, LengthUnit.Point);
                            tableCellParagraph.ParagraphFormat.SpaceAfter = LengthUnitConverter.Convert(0.05, LengthUnit.Millimeter, LengthUnit.Point);

                            if (i == 0)
                            {
                                if (j == 0)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm No."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 1)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Ave."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 2)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Limit (100%)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 3)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "% Of Limits"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 4)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Result (Ave.)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 5)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Result (Max.)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 6)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Win."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 7)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Win. (150%)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 8)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "% Of Max"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            }
                            else
                            {
                                if (globalVar.iL25WattsWaveformPf == 1) // Below do not include harms for Class-C Waveform Failed
                                {
                                    if (i == 3 || i == 5 || i == 7 || i == 9 || i > 10)
                                        continue;
                                }
                                else if (globalVar.iL25WattsClassDPf == 1) // Below include only the 3rd and 5th harms for Class-C
                                {
                                    if (i == 0 || i == 1 || i == 3 || i > 4)
                                        continue;
                                }
                                tableCell.CellFormat.BackgroundColor = new Color(0xE0FFFF);

                                // Stored values are printed as the strings they are, with no
                                // rounding. The two limit columns come from d100PctCurrHarmLimits,
                                // indexed by harmonic alone and rounded to three decimals.
                                if (j == 0)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", i + 1), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 1)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.s150pctFailedData[phase, i]), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 2)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.d100PctCurrHarmLimits[i].ToString("0.000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                else if (j == 3)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.s150pctFailedData[phase, i + 40]), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 4)
                                {
                                    // A result string of exactly "0" is a pass; any other value,
                                    // null included, shows FAIL.
                                    if (globalVar.s150pctFailedData[phase, i + 80] == "0")
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0x008000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "PASS"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.White });
                                    }
                                    else
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0xFF0000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "FAIL"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Yellow });
                                    }
                                }
                                else if (j == 5)
                                {
                                    // The maximum result reads the block at 200, not the block at
                                    // 160 that feeds the percent-of-maximum column.
                                    if (globalVar.s150pctFailedData[phase, i + 200] == "0")
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0x008000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "PASS"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.White });
                                    }
                                    else
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0xFF0000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "FAIL"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Yellow });
                                    }
                                }
                                else if (j == 6)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.s150pctFailedData[phase, i + 120]), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 7)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", (globalVar.d100PctCurrHarmLimits[i] * 1.5).ToString("0.000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                else if (j == 8)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.s150pctFailedData[phase, i + 160]), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            }
                            tableCell.Blocks.Add(tableCellParagraph);
                        }
                        // Rows emptied by the Class-C filters are dropped here, as in the main
                        // table.
                        if (tableRow.Cells[0].Blocks.Count > 0) table150.Rows.Add(tableRow);
                    }

                    section.Blocks.Add(table150);
                }
                ////////////// END
                ////////////// START - Harmonic table for 200%
                if (globalVar.s200pctFailedData[phase, 241] == "true")
                {
                    // The 200% table repeats the 150% layout with s200pctFailedData, using the
                    // same index blocks and the flag at 241. Its window-limit column is 1.5 times
                    // the 100% limit, as in the 150% table.
                    rtfdoc.Content.End.Insert(new SpecialCharacter(rtfdoc, SpecialCharacterType.ColumnBreak).Content);
                    rtfdoc.Content.End.Insert("\nCurrent Harmonics (200% of limits exceeded in window number " + globalVar.s200pctFailedData[phase, 240] + ")", new CharacterFormat() { FontName = "Arial", Size = 10, UnderlineStyle = UnderlineType.Single, Bold = true });

                    Table table200 = new Table(rtfdoc);
                    double total200Width = LengthUnitConverter.Convert(155, LengthUnit.Millimeter, LengthUnit.Point);
                    table200.TableFormat.PreferredWidth = new TableWidth(total200Width, TableWidthUnit.Point);
                    table200.TableFormat.Alignment = HorizontalAlignment.Left;

                    // Same header row, harmonic rows and Class-C filters as the 150% table.
                    for (int i = 0; i < 40; i++)
                    {
                        TableRow tableRow = new TableRow(rtfdoc);

                        for (int j = 0; j < 9; j++)
                        {
                            // Create an instance of the TableCell class
                            TableCell tableCell = new TableCell(rtfdoc);
                            tableCell.CellFormat.Borders.SetBorders(MultipleBorderTypes.Outside, BorderStyle.Single, Color.Black, 2);
                            tableCell.CellFormat.PreferredWidth = new TableWidth((total200Width / 9), TableWidthUnit.Point);

                            if (i == 0)
                                tableCell.CellFormat.BackgroundColor = new Color(0xADD8E6);

                            tableRow.Cells.Add(tableCell);

                            // Add paragraph to the cell
                            Paragraph tableCellParagraph = new Paragraph(rtfdoc);
                            tableCellParagraph.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                            tableCellParagraph.ParagraphFormat.SpaceBefore = LengthUnitConverter.Convert(0.05, LengthUnit.Millimeter, LengthUnit.Point);
                            tableCellParagraph.ParagraphFormat.SpaceAfter = LengthUnitConverter.Convert(0.05, LengthUnit.Millimeter, LengthUnit.Point);

                            if (i == 0)
                            {
                                if (j == 0)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm No."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 1)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Ave."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 2)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Limit (100%)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 3)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "% Of Limits"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 4)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Result (Ave.)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 5)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Result (Max.)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 6)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Win."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 7)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Win. (150%)"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 8)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "% Of Max"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            }
                            else
                            {
                                if (globalVar.iL25WattsWaveformPf == 1) // Below do not include harms for Class-C Waveform Failed
                                {
                                    if (i == 3 || i == 5 || i == 7 || i == 9 || i > 10)
                                        continue;
                                }
                                else if (globalVar.iL25WattsClassDPf == 1) // Below include only the 3rd and 5th harms for Class-C
                                {
                                    if (i == 0 || i == 1 || i == 3 || i > 4)
                                        continue;
                                }
                                tableCell.CellFormat.BackgroundColor = new Color(0xE0FFFF);

                                if (j == 0)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", i + 1), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 1)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.s200pctFailedData[phase, i]), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 2)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.d100PctCurrHarmLimits[i].ToString("0.000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                else if (j == 3)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.s200pctFailedData[phase, i + 40]), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 4)
                                {
                                    if (globalVar.s200pctFailedData[phase, i + 80] == "0")
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0x008000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "PASS"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.White });
                                    }
                                    else
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0xFF0000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "FAIL"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Yellow });
                                    }
                                }
                                else if (j == 5)
                                {
                                    if (globalVar.s200pctFailedData[phase, i + 200] == "0")
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0x008000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "PASS"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.White });
                                    }
                                    else
                                    {
                                        tableCell.CellFormat.BackgroundColor = new Color(0xFF0000);
                                        tableCellParagraph.Content.Start.Insert(string.Format("{0}", "FAIL"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Yellow });
                                    }
                                }
                                else if (j == 6)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.s200pctFailedData[phase, i + 120]), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                                else if (j == 7)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", (globalVar.d100PctCurrHarmLimits[i] * 1.5).ToString("0.000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                else if (j == 8)
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.s200pctFailedData[phase, i + 160]), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            }
                            tableCell.Blocks.Add(tableCellParagraph);
                        }
                        if (tableRow.Cells[0].Blocks.Count > 0) table200.Rows.Add(tableRow);
                    }
                    section.Blocks.Add(table200);
                }
                ////////////// START - Power Source
                // 20160329 - Power Source Verification Table
                rtfdoc.Content.End.Insert(new SpecialCharacter(rtfdoc, SpecialCharacterType.ColumnBreak).Content);
                // The power source table has no row filter: all 39 harmonic rows are added
                // whatever the Class-C flags say.
                rtfdoc.Content.End.Insert("\nPower Source Verification Data", new CharacterFormat() { FontName = "Arial", Size = 10, UnderlineStyle = UnderlineType.Single, Bold = true });

                Table tableSource = new Table(rtfdoc);
                double totalWidth2 = LengthUnitConverter.Convert(155, LengthUnit.Millimeter, LengthUnit.Point);
                tableSource.TableFormat.PreferredWidth = new TableWidth(totalWidth2, TableWidthUnit.Point);
                tableSource.TableFormat.Alignment = HorizontalAlignment.Left;

                for (int i = 0; i < 40; i++)
                {
                    TableRow tableRow = new TableRow(rtfdoc);

                    for (int j = 0; j < 6; j++)
                    {
                        // Create an instance of the TableCell class
                        TableCell tableCell = new TableCell(rtfdoc);
                        tableCell.CellFormat.Borders.SetBorders(MultipleBorderTypes.Outside, BorderStyle.Single, Color.Black, 2);
                        // Each of the six cells asks for 439.4 / 8, about 54.9 points, so the
                        // cells together ask for about 329.6 points.
                        tableCell.CellFormat.PreferredWidth = new TableWidth((totalWidth2 / totalCells), TableWidthUnit.Point);

                        if (i == 0)
                            tableCell.CellFormat.BackgroundColor = new Color(0xADD8E6);

                        tableRow.Cells.Add(tableCell);

                        Paragraph tableCellParagraph = new Paragraph(rtfdoc);
                        tableCellParagraph.ParagraphFormat.Alignment = HorizontalAlignment.Center;
                        tableCellParagraph.ParagraphFormat.SpaceBefore = LengthUnitConverter.Convert(0.05, LengthUnit.Millimeter, LengthUnit.Point);
                        tableCellParagraph.ParagraphFormat.SpaceAfter = LengthUnitConverter.Convert(0.05, LengthUnit.Millimeter, LengthUnit.Point);

                        if (i == 0)
                        {
                            if (j == 0)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm No."), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 1)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Value"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 2)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Harm. Limit"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 3)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "% Of Limits"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 4)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "% Of Vfund"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 5)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", "Result"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                        }
                        else
                        {
                            tableCell.CellFormat.BackgroundColor = new Color(0xE0FFFF);

                            // Values come from the peak-held voltage harmonics and from voltage
                            // limits indexed by harmonic alone. The percent columns use double
                            // division: 0.5 against a limit of 2.0 gives 25.0, and 2.3 against a
                            // fundamental of 230.0 gives 1.000 percent of Vfund. A zero divisor
                            // yields infinity or NaN, not an exception.
                            if (j == 0)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", i + 1), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 1)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.dPeakVoltHarm[phase, i].ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 2)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", globalVar.dVoltHarmLimits[i].ToString("0.0000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 3)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", (globalVar.dPeakVoltHarm[phase, i] * 100 / globalVar.dVoltHarmLimits[i]).ToString("0.0")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 4)
                                tableCellParagraph.Content.Start.Insert(string.Format("{0}", (globalVar.dPeakVoltHarm[phase, i] / globalVar.dPeakVoltHarm[phase, 0] * 100).ToString("0.000")), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true });
                            else if (j == 5)
                            {
                                // The result uses the same voltage flags as the overall verdict:
                                // OK on the pass colour, or HIGH with black text on its own shade.
                                if (globalVar.iVoltHarmPfFlag[phase, i] == 0)
                                {
                                    tableCell.CellFormat.BackgroundColor = new Color(0x008000);
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "OK"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.White });
                                }
                                else
                                {
                                    tableCell.CellFormat.BackgroundColor = new Color(0xFFFF00);
                                    tableCellParagraph.Content.Start.Insert(string.Format("{0}", "HIGH"), new CharacterFormat() { FontName = "Arial", Size = 10, Bold = true, FontColor = Color.Black });
                                }
                            }
                        }
                        tableCell.Blocks.Add(tableCellParagraph);
                    }
                    // Every row is added here, unlike the current tables, which drop filtered
                    // rows.
                    tableSource.Rows.Add(tableRow);
                }
                section.Blocks.Add(tableSource);
                ////////////// END
            }

            //////// Generating Harmonic Report
            try
            {
                // If this save throws, control jumps to the catch, so the Latest copy below is not
                // written either.
                rtfdoc.Save(globalVar.sHarmTrPathFile, SaveOptions.RtfDefault);

                // Live runs also overwrite the shared Latest copy in the Harmonics folder. Replays
                // leave that copy as it was, so it keeps the last live report.
                if (globalVar.bSimMode == false)
                {
                    // The relative path is appended directly to BaseDirectory, which normally ends
                    // with a separator. CreateReport has made the Test Reports\RTF\Harmonics folder.
                    rtfdoc.Save(AppDomain.CurrentDomain.BaseDirectory + @"Test Reports\RTF\Harmonics\Latest-Harm.rtf", SaveOptions.RtfDefault);
                }
                return 0;
            }
            catch
            {
                // Any exception from either save ends here, without its details shown. If the
                // first save succeeded and the Latest copy failed, the report file exists but -1
                // is still returned.
                System.Windows.Forms.MessageBox.Show("Can't save report, close openning report and try again. ", "Report Generation Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return (-1);
            }
        }

        /// <summary>
        /// Builds and saves the flicker report for totalPhase phases, with the harmonics report's
        /// summary layout but a flicker result and no tables. Each phase block prints voltage,
        /// current, power, T-max and dmax, then, by test mode, either inrush figures or dc, Pst and
        /// Plt, followed by a dmax summary, Pst and Plt images, or spacing. Limits in parentheses
        /// are scaled by dFlkTestMarginPct, and a reading whose magnitude is above its scaled limit
        /// prints red in Arial Black. It returns 0 or -1 like the harmonics report.
        /// </summary>
        public int GenerateFlkReport(int totalPhase)
        {
            string pf;
            DocumentCore rtfdoc = new DocumentCore();
            DocumentCore.Serial = "YOUR-SERIAL-HERE";

            Section section = new Section(rtfdoc);
            DateTime dt = DateTime.Now;

            section.PageSetup.PaperType = PaperType.A4;
            section.PageSetup.Orientation = Orientation.Portrait;
            rtfdoc.Sections.Add(section);
            GenerateHeaderFooter(rtfdoc, section);

            rtfdoc.Content.End.Insert("Test File:\t\t\t" + globalVar.sFlkTestFile, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("EUT:\t\t\t\t" + globalVar.sEut, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Test Standard:\t\tTest per " + globalVar.sFlkTestStandard, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            // The parameters text is appended to the class line. With the current-based
            // calculation, a blue note follows on the same line.
            rtfdoc.Content.End.Insert("Test Class:\t\t\tFlicker Test, " + globalVar.sFlkTestParams, new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            if (globalVar.bFlickerByCurrent == true)
            {
                rtfdoc.Content.End.Insert(" (Calc. By Current Method)", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true, FontColor = Color.Blue });
            }
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Test Result:\t\t\t", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            // Same order as the harmonics report: an aborted test wins, and otherwise the single
            // bOverAllFlkPass flag decides pass or fail.
            if (globalVar.bTestAborted == true)
            {
                pf = "Test not completed";
                rtfdoc.Content.End.Insert(pf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.Brown });
            }
            else if (globalVar.bOverAllFlkPass == true)
            {
                // Only the inrush mode of the plain flicker test type gets the clause wording;
                // every other case prints plain "PASS".
                if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Inrush && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk) // HFaPreCommercial
                    pf = "EUT meets IEC 61000-3-3 per Clause 6.1";
                else
                    pf = "PASS";

                rtfdoc.Content.End.Insert(pf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.DarkGreen });
            }
            else
            {
                // The failing counterpart of the inrush wording above. Every other failing case
                // prints plain "FAIL".
                if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Inrush && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk) // HFaPreCommercial
                    pf = "EUT fails simplified inrush-riple current test";
                else
                    pf = "FAIL";

                rtfdoc.Content.End.Insert(pf, new CharacterFormat() { Size = 12, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
            }

            Space(rtfdoc);
            // As in the harmonics report, replays print the stored replay date.
            rtfdoc.Content.End.Insert("Test Date:\t\t\t" + (globalVar.bSimMode ? globalVar.sReplayDate : String.Format("{0:d}", dt)), new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Start Time:\t\t\t" + globalVar.sStartTime, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Stop Time:\t\t\t" + globalVar.sStopTime, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Test Duration (min):\t\t" + globalVar.dTestTime, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            Space(rtfdoc);

            // Unlike the harmonics report, the flicker summary has no distortion verdict line; the
            // customer block follows at once.
            rtfdoc.Content.End.Insert("Source Qualification:", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true, UnderlineStyle = UnderlineType.Single });
            rtfdoc.Content.End.Insert("\tCompliance with IEC61000-3-3", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Customer:\t\t\t" + globalVar.sCustomer, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Test By:\t\t\t" + globalVar.sOperator, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc);
            rtfdoc.Content.End.Insert("Comments:\t\t\t" + globalVar.sComments, new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
            Space(rtfdoc); 
            Space(rtfdoc);

            // Here i is the phase index. Inside the loop, j counts Pst entries and dmax readings,
            // and item counts the listed readings.
            for (int i = 0; i < totalPhase; i++)
            {
                // The coloured phase heading is left out in the dmax-only mode, so those blocks
                // start directly with the voltage line.
                if (globalVar.iFlkTestParams != (int)globalVar.FlkTestSelect.Flk7dmaxOnly) // Not Dmax
                {
                    if (i == 0)
                        rtfdoc.Content.End.Insert("Phase A", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true, UnderlineStyle = UnderlineType.Single, FontColor = Color.Blue });
                    else if (i == 1)
                        rtfdoc.Content.End.Insert("Phase B", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true, UnderlineStyle = UnderlineType.Single, FontColor = Color.DarkGreen });
                    else if (i == 2)
                        rtfdoc.Content.End.Insert("Phase C", new CharacterFormat() { Size = 11, FontName = "Arial", Bold = true, UnderlineStyle = UnderlineType.Single, FontColor = Color.DarkRed});

                    Space(rtfdoc);
                }

                rtfdoc.Content.End.Insert("Vrms (Volts):\t\t\t" + globalVar.dVoltRms[i].ToString("0.00") + "\t\t\tFrequency (Hz):\t\t" + globalVar.dTestFreq.ToString("0.00"), new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                Space(rtfdoc);
                // The current shown is dPeakCurrRms, not the dCurrRms printed by the harmonics
                // report.
                rtfdoc.Content.End.Insert("I_rms (Amps):\t\t\t" + globalVar.dPeakCurrRms[i].ToString("0.000") + "\t\t\tPower (W):\t\t\t" + globalVar.dRealPower[i].ToString("0.0"), new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });

                Space(rtfdoc);
                // Ends with tabs so that T-max follows on the same line.
                rtfdoc.Content.End.Insert("V-THD (%):\t\t\t" + globalVar.dVoltThd[i].ToString("0.000") + "\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                
                // T-max is compared by magnitude with 500 times the margin, and the printed limit
                // is rounded to whole units: a margin of 0.9 prints "(450)". A value equal to the
                // limit stays in plain Arial.
                if (Math.Abs(globalVar.iFlkTmaxPkCounter[i]) > 500 * globalVar.dFlkTestMarginPct)
                {
                    rtfdoc.Content.End.Insert("T-Max (ms):\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                    // The red case splits the text into two runs, so only the value and limit use
                    // Arial Black and red, not the label.
                    rtfdoc.Content.End.Insert(globalVar.iFlkTmaxPkCounter[i].ToString("0") + " (" + (500 * globalVar.dFlkTestMarginPct).ToString("0") + ")", new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
                }
                else
                {
                    rtfdoc.Content.End.Insert("T-Max (ms):\t\t\t" + globalVar.iFlkTmaxPkCounter[i].ToString("0") + " (" + (500 * globalVar.dFlkTestMarginPct).ToString("0") + ")", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });

                }
                Space(rtfdoc);

                // The red case tests the magnitude of the high value against iDmaxTestLimit times
                // the margin and is never taken in the inrush mode. In both cases, the figures in
                // parentheses are iFlk24dmaxLimits times the margin, with three decimals.
                if (Math.Abs(globalVar.dFlkDmaxHiValue[i]) > (globalVar.iDmaxTestLimit * globalVar.dFlkTestMarginPct) && globalVar.iFlkTestParams != (int)globalVar.FlkTestSelect.Inrush) 
                {
                    rtfdoc.Content.End.Insert("dmax (%):\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                    rtfdoc.Content.End.Insert(globalVar.dFlkDmaxValue[i].ToString("0.000") + " (" + (globalVar.iFlk24dmaxLimits * globalVar.dFlkTestMarginPct).ToString("0.000") + ")\t\t",
                                            new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });

                    rtfdoc.Content.End.Insert("Hi dmax (%):\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                    rtfdoc.Content.End.Insert(globalVar.dFlkDmaxHiValue[i].ToString("0.000") + " (" + (globalVar.iFlk24dmaxLimits * globalVar.dFlkTestMarginPct).ToString("0.000") + ")",
                                            new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
                }
                else
                {
                    // The plain case joins both readings into one run, separated by tabs.
                    rtfdoc.Content.End.Insert("dmax (%):\t\t\t" + globalVar.dFlkDmaxValue[i].ToString("0.000") + " (" + (globalVar.iFlk24dmaxLimits * globalVar.dFlkTestMarginPct).ToString("0.000") + ")" +
                                           "\t\tHi dmax (%):\t\t\t" + globalVar.dFlkDmaxHiValue[i].ToString("0.000") + " (" + (globalVar.iFlk24dmaxLimits * globalVar.dFlkTestMarginPct).ToString("0.000") + ")",
                                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                }

                Space(rtfdoc); 

                // The pre-commercial inrush check prints current variation and peak inrush current
                // with fixed limits, in place of dc, Pst and Plt. Each latch turns its own figure
                // red. With only the peak latch set, the variation shown is dCurrVariation; a set
                // variation latch shows dCurrVarFailed instead.
                if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Inrush && globalVar.iHfaTestSelected == (int)globalVar.HfaTestType.Flk) // HFaPreCommercial
                {
                    if (globalVar.iFlkCurrVariationLatched == 1 && globalVar.iFlkIpkExceeds20ALatched == 1)
                    {
                        rtfdoc.Content.End.Insert("I-Variation (A):\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        rtfdoc.Content.End.Insert(globalVar.dCurrVarFailed.ToString("0.00") + " (1.5A)\t\t", 
                                                    new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red});

                        rtfdoc.Content.End.Insert("I_rms-peak (A):\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        rtfdoc.Content.End.Insert(globalVar.dInRushPeak.ToString("0.00") + " (20.0A)\t\t", 
                                                    new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
                    }
                    else if (globalVar.iFlkCurrVariationLatched == 1)
                    {
                        rtfdoc.Content.End.Insert("I-Variation (A):\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        rtfdoc.Content.End.Insert(globalVar.dCurrVarFailed.ToString("0.00") + " (1.5A)\t\t", 
                                                    new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });

                        rtfdoc.Content.End.Insert("I_rms-peak (A):\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        rtfdoc.Content.End.Insert(globalVar.dInRushPeak.ToString("0.00") + " (20.0A)\t\t",
                                                    new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true});
                    }
                    else if (globalVar.iFlkIpkExceeds20ALatched == 1)
                    {
                        rtfdoc.Content.End.Insert("I-Variation (A):\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        rtfdoc.Content.End.Insert(globalVar.dCurrVariation.ToString("0.00") + " (1.5A)\t\t",
                                                    new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true});

                        rtfdoc.Content.End.Insert("I_rms-peak (A):\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        rtfdoc.Content.End.Insert(globalVar.dInRushPeak.ToString("0.00") + " (20.0A)\t\t",
                                                    new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
                    }
                    else
                    {
                        // With no latch set, both figures print in plain Arial with three decimals
                        // instead of two.
                        rtfdoc.Content.End.Insert("I-Variation (A):\t\t\t" + globalVar.dCurrVariation.ToString("0.000") + " (1.5A)\t\tI_rms-peak (A):\t\t" + globalVar.dInRushPeak.ToString("0.000") + " (20.0A)",
                                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                    }
                }
                else
                {
                    // dc is judged by the magnitude of its high value against 3.3 times the
                    // margin; a margin of 1.0 prints the limit as "(3.300)". The red case prints
                    // the readings with two decimals, the plain case with three.
                    if (Math.Abs(globalVar.dFlkDcHiValue[i]) > 3.3 * globalVar.dFlkTestMarginPct)
                    {
                        rtfdoc.Content.End.Insert("dc (%):\t\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        rtfdoc.Content.End.Insert(globalVar.dFlkDcValue[i].ToString("0.00") + " (" + (3.3 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")\t\t",
                                                    new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });

                        rtfdoc.Content.End.Insert("Hi dc (%):\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        rtfdoc.Content.End.Insert(globalVar.dFlkDcHiValue[i].ToString("0.00") + " (" + (3.3 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")", 
                                                    new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
                    }
                    else
                    {
                        rtfdoc.Content.End.Insert("dc (%):\t\t\t\t" + globalVar.dFlkDcValue[i].ToString("0.000") + " (" + (3.3 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")" +
                                            "\t\tHi dc (%):\t\t\t" + globalVar.dFlkDcHiValue[i].ToString("0.000") + " (" + (3.3 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")",
                                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                    }
                    Space(rtfdoc);

                    /// 10-Pst Below
                    if (globalVar.iPstCount[i] > 0)
                    {
                        // Entries are read from index 1 to iPstCount, so dTenPst needs iPstCount +
                        // 1 columns and index 0 is not printed. Odd entries start a line and even
                        // entries follow on it, two per line. A count of 5 prints Pst-1 and Pst-2,
                        // then Pst-3 and Pst-4, then Pst-5 alone.
                        for (int j = 1; j <= globalVar.iPstCount[i]; j++)
                        {
                            // Even entries carry no trailing tabs because they close a line; odd
                            // entries end with tabs to make room for their partner.
                            if (j % 2 == 0)
                            {
                                rtfdoc.Content.End.Insert("Pst-" + j.ToString() + " :\t\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                                // Each entry turns red when its magnitude is above 1.0 times the
                                // margin; the limit prints with three decimals, "(1.000)" for a
                                // margin of 1.0.
                                if (Math.Abs(globalVar.dTenPst[i, j]) > 1.0 * globalVar.dFlkTestMarginPct)
                                {
                                    rtfdoc.Content.End.Insert(globalVar.dTenPst[i, j].ToString("0.000") + " (" + (1.0 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")",
                                        new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
                                }
                                else
                                {
                                    rtfdoc.Content.End.Insert(globalVar.dTenPst[i, j].ToString("0.000") + " (" + (1.0 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")",
                                        new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                                }
                            }
                            else
                            {
                                // Pst-1 follows the break already written after the dc line, so
                                // only entries from Pst-3 on need a break of their own.
                                if (j > 2)
                                    Space(rtfdoc);

                                rtfdoc.Content.End.Insert("Pst-" + j.ToString() + " :\t\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                                if (Math.Abs(globalVar.dTenPst[i, j]) > 1.0 * globalVar.dFlkTestMarginPct)
                                {
                                    rtfdoc.Content.End.Insert(globalVar.dTenPst[i, j].ToString("0.000") + " (" + (1.0 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")\t\t",
                                        new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
                                }
                                else
                                {
                                    rtfdoc.Content.End.Insert(globalVar.dTenPst[i, j].ToString("0.000") + " (" + (1.0 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")\t\t",
                                        new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                                }
                            }
                        }
                    }
                    //// 10-Pst Above
                    else // Display like old Inst-Pst
                    {
                        // With no Pst entries counted, a single instantaneous value is printed
                        // against the same scaled limit.
                        rtfdoc.Content.End.Insert("Pst (Inst) :\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        if (Math.Abs(globalVar.dInstPst[i]) > 1.0 * globalVar.dFlkTestMarginPct)
                        {
                            rtfdoc.Content.End.Insert(globalVar.dInstPst[i].ToString("0.000") + " (" + (1.0 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")\t\t\t",
                                new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
                        }
                        else
                        {
                            rtfdoc.Content.End.Insert(globalVar.dInstPst[i].ToString("0.000") + " (" + (1.0 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")\t\t\t",
                                new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        }
                    }
                    Space(rtfdoc);
                    // Plt is judged against 0.65 times the margin, printed as "(0.650)" when the
                    // margin is 1.0.
                    rtfdoc.Content.End.Insert("Plt :\t\t\t\t", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                    if (Math.Abs(globalVar.dInstPlt[i]) > 0.65 * globalVar.dFlkTestMarginPct)
                    {
                        rtfdoc.Content.End.Insert(globalVar.dInstPlt[i].ToString("0.000") + " (" + (0.65 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")",
                            new CharacterFormat() { Size = 10, FontName = "Arial Black", Bold = true, FontColor = Color.Red });
                    }
                    else
                    {
                        rtfdoc.Content.End.Insert(globalVar.dInstPlt[i].ToString("0.000") + " (" + (0.65 * globalVar.dFlkTestMarginPct).ToString("0.000") + ")",
                            new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                    }
                    // The Dmax summary appears only in this non-precommercial branch, and the check above has
                    // already left out the phase heading for it.
                    if (globalVar.iFlkTestParams == (int)globalVar.FlkTestSelect.Flk7dmaxOnly) // Dmax
                    {
                        ///// Dmax - Ave
                        Space(rtfdoc);
                        Space(rtfdoc);
                        // The summary drops the single smallest and the single largest of the 24
                        // readings by magnitude and averages the other 22, storing the results in
                        // globalVar.
                        double dTotal = 0.0;
                        double dTotalWithoutHighandLow = 0.0;
                        // All three phases' minimum entries are reset to 20.0 on each phase's
                        // pass, but the maximum and both index entries start from whatever
                        // globalVar holds on entry. A reading with a magnitude of 20 or more
                        // cannot become the minimum, and if none is smaller, the minimum index
                        // keeps its earlier value.
                        for (int j = 0; j < 3; j++)
                        {
                            globalVar.dFlk24dmaxMin[j] = 20.0;
                        }
                        // The comparisons are strict, so among equal magnitudes the first index
                        // found is kept as minimum or maximum. The signed value is stored, not its
                        // magnitude.
                        for (int j = 0; j <= 23; j++)
                        {
                            if (Math.Abs(globalVar.dFlk24dmaxArrays[i, j]) > Math.Abs(globalVar.dFlk24dmaxMax[i]))
                            {
                                globalVar.dFlk24dmaxMax[i] = globalVar.dFlk24dmaxArrays[i,j];
                                globalVar.iFlk24DmaxMaxIndex[i] = j;
                            }

                            if (Math.Abs(globalVar.dFlk24dmaxArrays[i, j]) < Math.Abs(globalVar.dFlk24dmaxMin[i]))
                            {
                                globalVar.dFlk24dmaxMin[i] = globalVar.dFlk24dmaxArrays[i,j];
                                globalVar.iFlk24DmaxMinIndex[i] = j;
                            }
                        }

                        // The total adds the magnitudes of all 24 readings, matching the
                        // magnitude-based choice of minimum and maximum.
                        for (int j = 0; j <= 23; j++)
                        {
                            dTotal += Math.Abs(globalVar.dFlk24dmaxArrays[i, j]);
                        }

                        // The readings are compared, summed and taken away by magnitude. Example:
                        // twenty-two readings of 2.0 plus one of 1.0 and one of 4.0 give a total of
                        // 49. Taking away 1.0 + 4.0 leaves 44, and 44 / 22 = 2.0.
                        dTotalWithoutHighandLow = dTotal - (Math.Abs(globalVar.dFlk24dmaxMin[i]) + Math.Abs(globalVar.dFlk24dmaxMax[i]));
                        globalVar.dFlk24dmaxAve[i] = dTotalWithoutHighandLow / 22.0;

                        // Average, lowest and highest print with three decimals; lowest and
                        // highest keep their sign.
                        rtfdoc.Content.End.Insert("Average of 22 dmax :\t\t" + globalVar.dFlk24dmaxAve[i].ToString("0.000"), new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        Space(rtfdoc);
                        rtfdoc.Content.End.Insert("Lowest of dmax :\t\t" + globalVar.dFlk24dmaxMin[i].ToString("0.000"), new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        Space(rtfdoc);
                        rtfdoc.Content.End.Insert("Highest of dmax :\t\t" + globalVar.dFlk24dmaxMax[i].ToString("0.000"), new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        Space(rtfdoc);
                        Space(rtfdoc);

                        rtfdoc.Content.End.Insert("Test Number:\t\t24 dmax readings:", new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                        Space(rtfdoc);

                        // Readings are numbered 1 to 24. The minimum index is tested first, so an
                        // index that is both minimum and maximum is labelled only as the lowest.
                        for (int item = 0; item < 24; item++)
                        {
                            if(item == globalVar.iFlk24DmaxMinIndex[i])
                            {
                                rtfdoc.Content.End.Insert((item + 1).ToString() + "\t\t\t" + globalVar.dFlk24dmaxArrays[i, item].ToString("0.000") + "\tDisregarded lowest dmax", 
                                    new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true , FontColor = Color.DarkYellow });
                                Space(rtfdoc);
                            }
                            else if(item == globalVar.iFlk24DmaxMaxIndex[i])
                            {
                                rtfdoc.Content.End.Insert((item + 1).ToString() + "\t\t\t" + globalVar.dFlk24dmaxArrays[i, item].ToString("0.000") + "\tDisregarded highest dmax", 
                                    new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true, FontColor = Color.DarkYellow });
                                Space(rtfdoc);
                            }
                            else
                            {
                                rtfdoc.Content.End.Insert((item + 1).ToString() + "\t\t\t" + globalVar.dFlk24dmaxArrays[i, item].ToString("0.000"), new CharacterFormat() { Size = 10, FontName = "Arial", Bold = true });
                                Space(rtfdoc);
                            }
                        }
                    }
                    else if(globalVar.bPstPltExisted == true)
                    {
                        // The Pst and Plt images are loaded from this phase's stored paths at 180
                        // by 150. Like the harmonics images, they are built outside the try block
                        // around the saves.
                        section.Content.End.Insert("\nPst Spectrum", new CharacterFormat() { FontName = "Arial", Size = 10, UnderlineStyle = UnderlineType.Single, Bold = true }); //adding picture
                        Picture picTop = new Picture(rtfdoc, Layout.Inline(new Size(180, 150)), globalVar.sTrPathPstImg[i]);
                        Paragraph paraPictureTop = new Paragraph(rtfdoc);
                        paraPictureTop.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                        paraPictureTop.Inlines.Add(picTop);
                        section.Blocks.Add(paraPictureTop);

                        section.Content.End.Insert("\nPlt Spectrum", new CharacterFormat() { FontName = "Arial", Size = 10, UnderlineStyle = UnderlineType.Single, Bold = true }); //adding picture
                        Picture picBottom = new Picture(rtfdoc, Layout.Inline(new Size(180, 150)), globalVar.sTrPathPltImg[i]);
                        Paragraph paraPictureBottom = new Paragraph(rtfdoc);
                        paraPictureBottom.ParagraphFormat.Alignment = HorizontalAlignment.Left;
                        paraPictureBottom.Inlines.Add(picBottom);
                        section.Blocks.Add(paraPictureBottom);

                        // The layout follows globalVar.iTestPhase, not totalPhase. In a
                        // three-phase test, a column break follows phases A and B only, so phase
                        // C's images end the report; other tests get three line breaks instead.
                        if (globalVar.iTestPhase == (int)globalVar.PHASE.THREE)
                        {
                            if(i < 2)
                                section.Content.End.Insert(new SpecialCharacter(rtfdoc, SpecialCharacterType.ColumnBreak).Content);
                        }
                        else
                        {
                            Space(rtfdoc);
                            Space(rtfdoc);
                            Space(rtfdoc);
                        }
                    }
                    else
                    {
                        // Without images, three line breaks separate this phase from the next.
                        Space(rtfdoc);
                        Space(rtfdoc);
                        Space(rtfdoc);
                    }
                }
            }

            //////// Generating Flicker Report
            try
            {
                // As with the harmonics report, an exception here skips the Latest copy below.
                rtfdoc.Save(globalVar.sFlkTrPathFile , SaveOptions.RtfDefault);

                if (globalVar.bSimMode == false)
                {
                    // Live runs refresh the Latest flicker copy; replays leave the previous one in
                    // place.
                    rtfdoc.Save(AppDomain.CurrentDomain.BaseDirectory + @"Test Reports\RTF\Flicker\Latest-Flk.rtf", SaveOptions.RtfDefault);
                }

                return (0);
            }
            catch
            {
                // A failure in either save returns -1 after this message, even when the first file
                // was already written.
                System.Windows.Forms.MessageBox.Show("Can't save report, close openning reprort and try again. ", "Report Generation Failed", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                return (-1);
            }
        }
    }
}
