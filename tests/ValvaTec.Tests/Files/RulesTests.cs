/*
 * Checks the data rules beneath the file commands without the ribbon. These are the XML and binary
 * round trips of a project, the recent list's order, the renaming of old trim styles by FixupTag,
 * and the change detection in Tag.CompareTo. FullTag builds a tag with distinct values in every
 * part, including each double in every condition set, so a lost or swapped field shows up as a
 * difference. Only FixupTag needs a form, which is opened just to call that method.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using SOLSANEX.FileIO;
using Xunit;

namespace ValvaTec.Tests.Files
{
    /// <summary>The rules under jobs 3 to 5: the project file, the recent list, FixupTag and Tag.CompareTo.</summary>
    public class RulesTests
    {
        [Fact]
        public void ProjectFileKeepsEveryPartOfEveryTag()
        {
            // The temp folder is deleted right after the read, before any assertion can fail.
            string path = Path.Combine(Answer.TempDir(), "round.alphaI");
            var project = new Project { ProjectName = "round" };
            project.Tags.Add(FullTag());
            // A default tag is saved too, to see what unfilled values read back as.
            project.Tags.Add(new Tag());
            var serializer = new Serializer<Project>();
            string written = serializer.Write(project, path);
            Project read = serializer.Read(path);
            Directory.Delete(Path.GetDirectoryName(path), true);

            // Serializing the read project must give the same text Write returned, so nothing was
            // lost or reordered in the round trip.
            Assert.Equal(written, serializer.Serialize(read));
            Tag tag = read.Tags[0];
            Assert.Equal(0, project.Tags[0].CompareTo(tag));
            Assert.Equal(new object[] { "FV-7", "SP-12", "Air", "3", Diameter.MM, "7.11", OutletPipeInsulationType.Acoustical, "50", "Flow to Open", "195",
                SolveFor.PressureDrop, PressureUnits.Absolute, PressureEntry.OutletPressure, "Check seat leakage" },
                new object[] { tag.TagInfo.Number, tag.TagInfo.Specification, tag.Fluid.Name, tag.Fluid.StockConsistency, tag.Units.Diameter,
                tag.Pipe.OutletThickness, tag.OutletPipeInsulation.InsulationType, tag.OutletPipeInsulation.Thickness, tag.Valve.TrimStyle,
                tag.Valve.Cv, tag.SolveFor, tag.PressureUnits, tag.PressureEntry, tag.Comments });
            // For condition 3, n starts at 300, so the doubles FullTag sets run 301.25, 302.25 and
            // so on, except Velocity, which is 85. That is why FluidConstant3 is above 300.
            Assert.Equal(new[] { project.Tags[0].Conditions[3].FluidConstant3, 85.0 }, new[] { tag.Conditions[3].FluidConstant3, tag.Conditions[3].Velocity });
            Assert.True(tag.Conditions[3].FluidConstant3 > 300);
            Assert.Equal("Flashing 3", tag.Conditions[3].SpecialCondition);
            Assert.Equal("195", tag.ISAData.Find("36A").Value);
            Assert.Equal(new object[] { "1.2", SystemModel.Three, 812.5, true, false }, new object[] { tag.InstallCharacteristics.Gain,
                tag.InstallCharacteristics.Model, tag.InstallCharacteristics.PredictedFlowRate, tag.InstallCharacteristics.PrintOnDataSheet,
                tag.InstallCharacteristics.PrintGainOnDataSheet });
            // A default tag's flow rate reads back as NaN, so an unset number stays unset through
            // the file.
            Assert.True(double.IsNaN(read.Tags[1].Conditions[0].FlowRate));
        }

        [Fact]
        public void BinaryFileReadsBackOnlyTheTypesOfItsObject()
        {
            string dir = Answer.TempDir(), path = Path.Combine(dir, "project.bin"), other = Path.Combine(dir, "other.bin");
            var project = new Project { ProjectName = "bin" };
            project.Tags.Add(FullTag());
            new Serializer<Project>().BinarySerialize(project, path);
            new Serializer<Version>().BinarySerialize(new Version(1, 2), other);
            try
            {
                Assert.Equal(0, project.Tags[0].CompareTo(Serializer<Project>.BinaryDeserialize(path).Tags[0]));
                // The reader for Project rejects a file that holds a different type and names that
                // type in the exception message.
                Assert.Contains("System.Version", Assert.Throws<SerializationException>(() => Serializer<Project>.BinaryDeserialize(other)).Message);
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void RecentListPutsAPathFirstAndOnce()
        {
            var recent = new MRUFilePaths();
            // The empty string and null are ignored, and a repeated path moves to the front
            // instead of being added twice. So a, b, c, a ends as a, c, b.
            foreach (string path in new[] { "/p/a.alphaI", "/p/b.alphaI", "/p/c.alphaI", "/p/a.alphaI", "", null })
                recent.AddPath(path);
            Assert.Equal(new[] { "/p/a.alphaI", "/p/c.alphaI", "/p/b.alphaI" }, recent);
            recent.Remove("/p/c.alphaI");
            Assert.Equal(new[] { "/p/a.alphaI", "/p/b.alphaI" }, recent);
        }

        [Fact]
        public void FixupTagRenamesOldTrimStylesOfEachValveStyle()
        {
            // Each row is a valve style, a stored trim style, and the trim style expected after
            // FixupTag. The rows show that style and trim match regardless of case, that BAW and
            // GLB keep their trim, that Reduced is not renamed, and that a null style or trim is
            // left as it is.
            string[,] cases = { { "BOS", "US", "Flow into Flat" }, { "bos", "us", "Flow into Flat" }, { "BOS", "Reduced", "Reduced" },
                { "BHP", "US", "Flow into Flat" }, { "PEC", "DS", "Shaft Down Stream" }, { "RCV", "", "Shaft Down Stream" },
                { "VPB", "DS", "Shaft Down Stream" }, { "BAW", "US", "US" }, { "GLB", "Flow to Open", "Flow to Open" }, { null, "US", "US" }, { "BOS", null, null } };
            var project = new Project();
            for (int i = 0; i < cases.GetLength(0); i++)
                project.Tags.Add(new Tag { Valve = new Valve { Style = cases[i, 0], TrimStyle = cases[i, 1] } });
            using (Form1 form = FormDriver.Open())
                FormDriver.Call(form, "FixupTag", project);
            for (int i = 0; i < cases.GetLength(0); i++)
                Assert.Equal(cases[i, 0] + " " + cases[i, 2], cases[i, 0] + " " + project.Tags[i].Valve.TrimStyle);
        }

        [Fact]
        public void CompareToNoticesEveryUserEntryOfATag()
        {
            Tag saved = FullTag();
            // Each edit gets its own fresh clone, so edits never pile up on one copy.
            var cloner = new CloneIt<Tag>();
            Assert.Equal(0, saved.CompareTo(cloner.Clone(saved)));
            var blank = new Tag();
            // Empty service and comments must compare equal to what a new tag holds, so clearing
            // those boxes does not count as a change.
            blank.TagInfo.Service = "";
            blank.Comments = "";
            Assert.Equal(0, new Tag().CompareTo(blank));
            // One edit per part of the tag, including Comments set to null and an ISA value. Each
            // one must make CompareTo nonzero.
            Action<Tag>[] edits = { t => t.TagInfo.Service = "Drain", t => t.Fluid.Type = "Liquid", t => t.Units.Flow = "LB/HR", t => t.Units.Diameter = Diameter.IN,
                t => t.Pipe.OutletThickness = "6.02", t => t.OutletPipeInsulation.InsulationType = OutletPipeInsulationType.Thermal,
                t => t.Valve.TrimSize = "Reduced", t => t.Conditions[3].Temperature = 1, t => t.Conditions[0].FlowRate = 1, t => t.SolveFor = SolveFor.Cv,
                t => t.PressureUnits = PressureUnits.Gauage, t => t.PressureEntry = PressureEntry.PressureDrop, t => t.Comments = null,
                t => t.ISAData[0].Value = "FV-8" };
            for (int i = 0; i < edits.Length; i++)
            {
                Tag edited = cloner.Clone(saved);
                edits[i](edited);
                // The index in the message identifies the edit that CompareTo missed.
                Assert.True(saved.CompareTo(edited) != 0, "edit " + i);
            }
        }

        /// <summary>A tag with every part filled in.</summary>
        static Tag FullTag()
        {
            var tag = new Tag { SolveFor = SolveFor.PressureDrop, PressureUnits = PressureUnits.Absolute, PressureEntry = PressureEntry.OutletPressure,
                Comments = "Check seat leakage" };
            tag.TagInfo = new TagInfo { Number = "FV-7", Service = "Condensate", Specification = "SP-12" };
            tag.Fluid = new Fluid { Type = "Gas", Name = "Air", OtherFluid = "Dry air", StockConsistency = "3" };
            tag.Units = new Units { Flow = "SCFH", Pressure = "KPA", Temperature = "Deg. C", Diameter = Diameter.MM };
            tag.Pipe = new Pipe { InletSize = "100", OutletSize = "150", OutletSchedule = "40", OutletDiameter = "154.1", OutletThickness = "7.11" };
            tag.OutletPipeInsulation = new OutletPipeInsulation { InsulationType = OutletPipeInsulationType.Acoustical, Thickness = "50" };
            tag.Valve = new Valve { Style = "GLB", Size = "4", TrimChar = "Linear", TrimStyle = "Flow to Open", TrimSize = "Full", Cv = "195" };
            tag.InstallCharacteristics = new InstallCharacteristics { Gain = "1.2", GainRatio = "2.5", Model = SystemModel.Three, PredictedFlowRate = 812.5,
                PrintOnDataSheet = true, PrintGainOnDataSheet = false };
            tag.ISAData.Add(new ISAItem("Tag", "FV-7"));
            tag.ISAData.Add(new ISAItem("36A", "195"));
            for (int i = 0; i < tag.Conditions.Length; i++)
            {
                // Condition i counts up from 100 times i, so each condition's values start just
                // above its own hundred and differ from the other conditions'.
                double n = 100 * i;
                foreach (var p in typeof(ConditionData).GetProperties().Where(p => p.PropertyType == typeof(double)))
                    p.SetValue(tag.Conditions[i], p.Name == "Velocity" ? 85.0 : ++n + 0.25);
                // The text fields carry the index too, so swapped conditions are caught.
                tag.Conditions[i].SpecialCondition = "Flashing " + i;
                tag.Conditions[i].NoiseLevel = "8" + i;
            }
            return tag;
        }
    }
}
