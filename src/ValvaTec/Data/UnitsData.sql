-- Units database, loaded by the Jet stand-in (stubs/Jet) from this SQL script.
-- The unit constants are chosen together with Calcs.CalcNConstants: a value in the tag's unit times
-- its constant gives the US customary base unit of the sizing equations (ANSI/ISA-75.01.01,
-- IEC 60534-2-1: gpm, lb/h, scfh, psi, degrees Rankine, inches), so every unit gives the same answer.

-- Diameter units. DiaConst: inches per unit. N2 and N5: the standard's constants for valve and
-- pipe sizes in this unit (with Cv).
CREATE TABLE [DiameterUnits] ([DiameterUnit] TEXT(10), [DiameterUnitDescription] TEXT(50),
    [DiaConst] DOUBLE, [N2] DOUBLE, [N5] DOUBLE);
INSERT INTO [DiameterUnits] ([DiameterUnit], [DiameterUnitDescription], [DiaConst], [N2], [N5]) VALUES
    ('In.', 'Inches', 1, 890, 1000),
    ('MM', 'Millimeters', 0.0393700787, 0.00214, 0.00241);

-- Pressure units. PressureConstant: psi per unit. GaugeValue: the standard atmosphere in the unit.
CREATE TABLE [PressureUnits] ([PressureUnit] TEXT(10), [PressureUnitDescription] TEXT(50),
    [AbsolutePressureUnit] TEXT(15), [GaugePressureUnit] TEXT(15), [PressureConstant] DOUBLE,
    [GaugeValue] DOUBLE, [SortOrder] INTEGER);
INSERT INTO [PressureUnits] ([PressureUnit], [PressureUnitDescription], [AbsolutePressureUnit],
    [GaugePressureUnit], [PressureConstant], [GaugeValue], [SortOrder]) VALUES
    ('PSI', 'Pounds per Square Inch', 'PSIA', 'PSIG', 1, 14.696, 1),
    ('kPa', 'Kilopascals', 'kPa(a)', 'kPa(g)', 0.1450377, 101.325, 2),
    ('bar', 'Bar', 'bar(a)', 'bar(g)', 14.50377, 1.01325, 3),
    ('kg/cm2', 'Kilograms per Square Centimeter', 'kg/cm2(a)', 'kg/cm2(g)', 14.22334, 1.033227, 4);

-- Temperature units. TemperatureConstant: degrees Rankine per degree of the unit's absolute scale
-- (Rankine for Deg. F and Deg. R, Kelvin for Deg. C and Deg. K).
CREATE TABLE [TemperatureUnits] ([TemperatureUnit] TEXT(10), [TemperatureUnitDescription] TEXT(50),
    [TemperatureConstant] DOUBLE, [SortOrder] INTEGER);
INSERT INTO [TemperatureUnits] ([TemperatureUnit], [TemperatureUnitDescription], [TemperatureConstant], [SortOrder]) VALUES
    ('Deg. F', 'Degrees Fahrenheit', 1, 1),
    ('Deg. C', 'Degrees Celsius', 1.8, 2),
    ('Deg. K', 'Kelvin', 1.8, 3),
    ('Deg. R', 'Degrees Rankine', 1, 4);

-- Fluid types; FluidTypeElement is the value of the FluidTypes enumeration.
CREATE TABLE [FluidTypes] ([FluidType] TEXT(20), [FluidTypeElement] INTEGER);
INSERT INTO [FluidTypes] ([FluidType], [FluidTypeElement]) VALUES
    ('Liquid', 0), ('Steam', 1), ('Gas', 2), ('Pulp Stock', 3);

-- Flow units by fluid type.
-- FlowConstant: base units per unit (gpm for volumetric liquid and stock, scfh at 60 F and
--   14.73 psia for volumetric gas, lb/h for mass; TPD: lb/h of oven-dry fibre per short ton a day).
-- WeightConstant: ft3/lb per specific volume unit of the row's system: 1 for US customary rows
--   (ft3/lb, lb/ft3, velocity in ft/sec), 16.01846 for metric rows (m3/kg, kg/m3, m/sec).
-- NV: velocity units per ft/sec (1 or 0.3048), as VelocityUnit says.
-- WgtVelConst: fluid constant 1 of a liquid per unit of specific gravity: 1 where it is the
--   specific gravity, the density of water at 60 F (lb/ft3 or kg/m3) where it is the density.
-- VolIndicator: 0 mass, 1 volumetric (FlowRateType).
-- FC1 to FC3: headings and units of the fluid constant rows 5 to 7.
CREATE TABLE [FlowUnits] ([FlowUnit] TEXT(10), [FlowUnitDescription] TEXT(60), [FluidType] TEXT(20),
    [FluidTypeElement] INTEGER, [SortOrder] INTEGER, [FlowConstant] DOUBLE, [NV] DOUBLE,
    [WeightConstant] DOUBLE, [WgtVelConst] DOUBLE, [VolIndicator] INTEGER,
    [FC1Heading] TEXT(30), [FC1Unit] TEXT(10), [FC2Heading] TEXT(30), [FC2Unit] TEXT(10),
    [FC3Heading] TEXT(30), [FC3Unit] TEXT(10), [VelocityUnit] TEXT(10));
INSERT INTO [FlowUnits] ([FlowUnit], [FlowUnitDescription], [FluidType], [FluidTypeElement], [SortOrder],
    [FlowConstant], [NV], [WeightConstant], [WgtVelConst], [VolIndicator], [FC1Heading], [FC1Unit],
    [FC2Heading], [FC2Unit], [FC3Heading], [FC3Unit], [VelocityUnit]) VALUES
    ('GPM', 'US Gallons per Minute', 'Liquid', 0, 1, 1, 1, 1, 1, 1,
        'Specific Gravity', '', 'Vapor Pressure', '', 'Critical Pressure', '', 'ft/sec'),
    ('m3/hr', 'Cubic Meters per Hour', 'Liquid', 0, 2, 4.402868, 0.3048, 16.01846, 1, 1,
        'Specific Gravity', '', 'Vapor Pressure', '', 'Critical Pressure', '', 'm/sec'),
    ('l/min', 'Liters per Minute', 'Liquid', 0, 3, 0.2641720, 0.3048, 16.01846, 1, 1,
        'Specific Gravity', '', 'Vapor Pressure', '', 'Critical Pressure', '', 'm/sec'),
    ('Lb/Hr', 'Pounds per Hour', 'Liquid', 0, 4, 1, 1, 1, 62.366, 0,
        'Density', 'lb/ft3', 'Vapor Pressure', '', 'Critical Pressure', '', 'ft/sec'),
    ('kg/hr', 'Kilograms per Hour', 'Liquid', 0, 5, 2.204623, 0.3048, 16.01846, 999.02, 0,
        'Density', 'kg/m3', 'Vapor Pressure', '', 'Critical Pressure', '', 'm/sec'),
    ('Lb/Hr', 'Pounds per Hour', 'Steam', 1, 1, 1, 1, 1, 1, 0,
        'Inlet Specific Volume', 'ft3/lb', 'Ratio of Specific Heats', '', 'Outlet Specific Volume', 'ft3/lb', 'ft/sec'),
    ('kg/hr', 'Kilograms per Hour', 'Steam', 1, 2, 2.204623, 0.3048, 16.01846, 1, 0,
        'Inlet Specific Volume', 'm3/kg', 'Ratio of Specific Heats', '', 'Outlet Specific Volume', 'm3/kg', 'm/sec'),
    ('SCFH', 'Standard Cubic Feet per Hour', 'Gas', 2, 1, 1, 1, 1, 1, 1,
        'Specific Gravity', '', 'Ratio of Specific Heats', '', 'Compressibility Factor', '', 'ft/sec'),
    ('Nm3/hr', 'Normal Cubic Meters per Hour (0 C)', 'Gas', 2, 2, 37.24, 0.3048, 16.01846, 1, 1,
        'Specific Gravity', '', 'Ratio of Specific Heats', '', 'Compressibility Factor', '', 'm/sec'),
    ('Lb/Hr', 'Pounds per Hour', 'Gas', 2, 3, 1, 1, 1, 1, 0,
        'Specific Gravity', '', 'Ratio of Specific Heats', '', 'Compressibility Factor', '', 'ft/sec'),
    ('kg/hr', 'Kilograms per Hour', 'Gas', 2, 4, 2.204623, 0.3048, 16.01846, 1, 0,
        'Specific Gravity', '', 'Ratio of Specific Heats', '', 'Compressibility Factor', '', 'm/sec'),
    ('GPM', 'US Gallons per Minute', 'Pulp Stock', 3, 1, 1, 1, 1, 1, 1,
        'Specific Gravity', '', 'Vapor Pressure', '', 'Critical Pressure', '', 'ft/sec'),
    ('m3/hr', 'Cubic Meters per Hour', 'Pulp Stock', 3, 2, 4.402868, 0.3048, 16.01846, 1, 1,
        'Specific Gravity', '', 'Vapor Pressure', '', 'Critical Pressure', '', 'm/sec'),
    ('TPD', 'Short Tons of Fiber per Day', 'Pulp Stock', 3, 3, 83.33333, 1, 1, 1, 0,
        'Specific Gravity', '', 'Vapor Pressure', '', 'Critical Pressure', '', 'ft/sec');

-- Fluids. MW: molecular weight.
-- Liquids and pulp stock (T in degrees Rankine): Constant1 to Constant3: vapor pressure,
--   log10(Pv psia) = Constant1 - Constant2 / (T + Constant3); Constant4 to Constant6: specific
--   gravity (water at 60 F = 1) = Constant4 + Constant5 T + Constant6 T^2; Constant7: critical
--   pressure (psia); Constant8: critical temperature (R); Constant9 and Constant10: upper and lower
--   temperature limits of these fits (R). Water fitted to IAPWS-95 from 32 to 500 F; acetic acid
--   from its Antoine constants (290 to 391 K) and densities. Stock is water with fibre.
-- Gases: Constant1: critical temperature (R); Constant2: critical pressure (psia); Constant3:
--   molecular weight (specific gravity = Constant3 / 28.97); Constant4: ratio of specific heats.
CREATE TABLE [Fluids] ([FluidName] TEXT(30), [FluidType] TEXT(20), [SortOrder] INTEGER, [MW] DOUBLE,
    [Constant1] DOUBLE, [Constant2] DOUBLE, [Constant3] DOUBLE, [Constant4] DOUBLE, [Constant5] DOUBLE,
    [Constant6] DOUBLE, [Constant7] DOUBLE, [Constant8] DOUBLE, [Constant9] DOUBLE, [Constant10] DOUBLE);
INSERT INTO [Fluids] ([FluidName], [FluidType], [SortOrder], [MW], [Constant1], [Constant2], [Constant3],
    [Constant4], [Constant5], [Constant6], [Constant7], [Constant8], [Constant9], [Constant10]) VALUES
    ('Water', 'Liquid', 1, 18.015, 6.27431, 3035.15, -77.5, 0.871398, 6.46684E-4, -7.67674E-7, 3200.1, 1164.8, 959.67, 491.67),
    ('Acetic Acid', 'Liquid', 2, 60.052, 5.84354, 2956.57, -71.575, 1.380787, -6.2506E-4, 0, 839.2, 1065.5, 704.0, 521.7),
    ('Other Liquid', 'Liquid', 3, 18.015, 6.27431, 3035.15, -77.5, 0.871398, 6.46684E-4, -7.67674E-7, 3200.1, 1164.8, 959.67, 491.67),
    ('Air', 'Gas', 1, 28.97, 238.6, 549.1, 28.97, 1.40, 0, 0, 0, 0, 0, 0),
    ('Nitrogen', 'Gas', 2, 28.013, 227.2, 492.5, 28.013, 1.40, 0, 0, 0, 0, 0, 0),
    ('Methane', 'Gas', 3, 16.043, 343.0, 667.1, 16.043, 1.31, 0, 0, 0, 0, 0, 0),
    ('Other Gas', 'Gas', 4, 28.97, 238.6, 549.1, 28.97, 1.40, 0, 0, 0, 0, 0, 0),
    ('Saturated', 'Steam', 1, 18.015, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    ('Superheated', 'Steam', 2, 18.015, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0),
    ('Chemical', 'Pulp Stock', 1, 18.015, 6.27431, 3035.15, -77.5, 0.871398, 6.46684E-4, -7.67674E-7, 3200.1, 1164.8, 959.67, 491.67),
    ('Recycled', 'Pulp Stock', 2, 18.015, 6.27431, 3035.15, -77.5, 0.871398, 6.46684E-4, -7.67674E-7, 3200.1, 1164.8, 959.67, 491.67),
    ('Mechanical', 'Pulp Stock', 3, 18.015, 6.27431, 3035.15, -77.5, 0.871398, 6.46684E-4, -7.67674E-7, 3200.1, 1164.8, 959.67, 491.67);

-- Superheated steam: specific volume (ft3/lb) by absolute pressure (psia) and temperature (F),
-- from IAPWS-95, superheated states only.
CREATE TABLE [SuperHeatedSteam] ([Pressure] DOUBLE, [Temperature] DOUBLE, [SpecificVolume] DOUBLE);
INSERT INTO [SuperHeatedSteam] ([Pressure], [Temperature], [SpecificVolume]) VALUES
    (14.696, 250, 28.43), (14.696, 300, 30.53), (14.696, 400, 34.67), (14.696, 500, 38.77), (14.696, 600, 42.86), (14.696, 700, 46.93), (14.696, 800, 51), (14.696, 900, 55.07), (14.696, 1000, 59.13), (14.696, 1200, 67.25),
    (25, 250, 16.56), (25, 300, 17.83), (25, 400, 20.31), (25, 500, 22.74), (25, 600, 25.15), (25, 700, 27.56), (25, 800, 29.96), (25, 900, 32.35), (25, 1000, 34.74), (25, 1200, 39.52),
    (50, 300, 8.773), (50, 400, 10.06), (50, 500, 11.31), (50, 600, 12.53), (50, 700, 13.74), (50, 800, 14.95), (50, 900, 16.15), (50, 1000, 17.35), (50, 1200, 19.75),
    (100, 400, 4.936), (100, 500, 5.588), (100, 600, 6.217), (100, 700, 6.834), (100, 800, 7.446), (100, 900, 8.053), (100, 1000, 8.658), (100, 1200, 9.861),
    (150, 400, 3.222), (150, 500, 3.68), (150, 600, 4.112), (150, 700, 4.531), (150, 800, 4.944), (150, 900, 5.353), (150, 1000, 5.759), (150, 1200, 6.566),
    (200, 400, 2.361), (200, 500, 2.725), (200, 600, 3.059), (200, 700, 3.38), (200, 800, 3.693), (200, 900, 4.003), (200, 1000, 4.31), (200, 1200, 4.918),
    (300, 500, 1.767), (300, 600, 2.005), (300, 700, 2.227), (300, 800, 2.442), (300, 900, 2.653), (300, 1000, 2.861), (300, 1200, 3.27),
    (400, 500, 1.285), (400, 600, 1.477), (400, 700, 1.651), (400, 800, 1.817), (400, 900, 1.978), (400, 1000, 2.136), (400, 1200, 2.446),
    (600, 500, 0.7953), (600, 600, 0.946), (600, 700, 1.073), (600, 800, 1.19), (600, 900, 1.302), (600, 1000, 1.411), (600, 1200, 1.623),
    (800, 600, 0.678), (800, 700, 0.7833), (800, 800, 0.8768), (800, 900, 0.9643), (800, 1000, 1.048), (800, 1200, 1.211),
    (1000, 600, 0.5143), (1000, 700, 0.6084), (1000, 800, 0.6882), (1000, 900, 0.7614), (1000, 1000, 0.8308), (1000, 1200, 0.9633),
    (1500, 600, 0.2819), (1500, 700, 0.372), (1500, 800, 0.4355), (1500, 900, 0.4901), (1500, 1000, 0.5403), (1500, 1200, 0.6336);


-- Pulp stock factor Kp: the ratio of the stock's flow to the flow of water through the same Cv at
-- the same pressure drop, by consistency (percent oven-dry fibre); it falls as consistency rises.
CREATE TABLE [StockFactor] ([Percent Consistency] DOUBLE, [Chemical Stock Factor] DOUBLE,
    [Recycled Stock Factor] DOUBLE, [Mechanical Stock Factor] DOUBLE);
INSERT INTO [StockFactor] ([Percent Consistency], [Chemical Stock Factor], [Recycled Stock Factor],
    [Mechanical Stock Factor]) VALUES
    (0, 1.00, 1.00, 1.00), (1, 1.00, 1.00, 1.00), (2, 0.99, 0.99, 1.00), (3, 0.97, 0.98, 0.99),
    (4, 0.95, 0.96, 0.98), (5, 0.92, 0.94, 0.96), (6, 0.89, 0.91, 0.94), (7, 0.86, 0.89, 0.92),
    (8, 0.83, 0.86, 0.90), (9, 0.80, 0.83, 0.87), (10, 0.77, 0.81, 0.85), (11, 0.74, 0.78, 0.82),
    (12, 0.71, 0.75, 0.80), (13, 0.68, 0.73, 0.77), (14, 0.65, 0.70, 0.75), (15, 0.62, 0.67, 0.72),
    (16, 0.60, 0.65, 0.70);

-- Pipe sizes (each row one nominal size in both units) and schedules.
CREATE TABLE [PipeSizes] ([PipeSize_IN] DOUBLE, [PipeSize_MM] DOUBLE);
INSERT INTO [PipeSizes] ([PipeSize_IN], [PipeSize_MM]) VALUES
    (0.5, 15), (0.75, 20), (1, 25), (1.5, 40), (2, 50), (2.5, 65),
    (3, 80), (4, 100), (6, 150), (8, 200), (10, 250), (12, 300);

CREATE TABLE [PipeSchedules] ([OutletPipeSchedule] TEXT(10), [SortOrder] INTEGER);
INSERT INTO [PipeSchedules] ([OutletPipeSchedule], [SortOrder]) VALUES ('40', 1), ('80', 2), ('160', 3);

-- Outside diameter and wall thickness (ASME B36.10M) of each size and schedule, in inches (IN)
-- and millimeters (MM); PipeSize is the nominal size in that unit.
CREATE TABLE [PipeOutletData] ([DiameterUnit] TEXT(2), [PipeSize] DOUBLE, [OutletPipeSchedule] TEXT(10),
    [OutletPipeDiameter] DOUBLE, [OutletPipeThickness] DOUBLE);
INSERT INTO [PipeOutletData] ([DiameterUnit], [PipeSize], [OutletPipeSchedule], [OutletPipeDiameter], [OutletPipeThickness]) VALUES
    ('IN', 0.5, '40', 0.840, 0.109), ('IN', 0.5, '80', 0.840, 0.147), ('IN', 0.5, '160', 0.840, 0.188),
    ('IN', 0.75, '40', 1.050, 0.113), ('IN', 0.75, '80', 1.050, 0.154), ('IN', 0.75, '160', 1.050, 0.219),
    ('IN', 1, '40', 1.315, 0.133), ('IN', 1, '80', 1.315, 0.179), ('IN', 1, '160', 1.315, 0.250),
    ('IN', 1.5, '40', 1.900, 0.145), ('IN', 1.5, '80', 1.900, 0.200), ('IN', 1.5, '160', 1.900, 0.281),
    ('IN', 2, '40', 2.375, 0.154), ('IN', 2, '80', 2.375, 0.218), ('IN', 2, '160', 2.375, 0.344),
    ('IN', 2.5, '40', 2.875, 0.203), ('IN', 2.5, '80', 2.875, 0.276), ('IN', 2.5, '160', 2.875, 0.375),
    ('IN', 3, '40', 3.500, 0.216), ('IN', 3, '80', 3.500, 0.300), ('IN', 3, '160', 3.500, 0.438),
    ('IN', 4, '40', 4.500, 0.237), ('IN', 4, '80', 4.500, 0.337), ('IN', 4, '160', 4.500, 0.531),
    ('IN', 6, '40', 6.625, 0.280), ('IN', 6, '80', 6.625, 0.432), ('IN', 6, '160', 6.625, 0.719),
    ('IN', 8, '40', 8.625, 0.322), ('IN', 8, '80', 8.625, 0.500), ('IN', 8, '160', 8.625, 0.906),
    ('IN', 10, '40', 10.750, 0.365), ('IN', 10, '80', 10.750, 0.594), ('IN', 10, '160', 10.750, 1.125),
    ('IN', 12, '40', 12.750, 0.406), ('IN', 12, '80', 12.750, 0.688), ('IN', 12, '160', 12.750, 1.312),
    ('MM', 15, '40', 21.3, 2.77), ('MM', 15, '80', 21.3, 3.73), ('MM', 15, '160', 21.3, 4.78),
    ('MM', 20, '40', 26.7, 2.87), ('MM', 20, '80', 26.7, 3.91), ('MM', 20, '160', 26.7, 5.56),
    ('MM', 25, '40', 33.4, 3.38), ('MM', 25, '80', 33.4, 4.55), ('MM', 25, '160', 33.4, 6.35),
    ('MM', 40, '40', 48.3, 3.68), ('MM', 40, '80', 48.3, 5.08), ('MM', 40, '160', 48.3, 7.14),
    ('MM', 50, '40', 60.3, 3.91), ('MM', 50, '80', 60.3, 5.54), ('MM', 50, '160', 60.3, 8.74),
    ('MM', 65, '40', 73.0, 5.16), ('MM', 65, '80', 73.0, 7.01), ('MM', 65, '160', 73.0, 9.52),
    ('MM', 80, '40', 88.9, 5.49), ('MM', 80, '80', 88.9, 7.62), ('MM', 80, '160', 88.9, 11.13),
    ('MM', 100, '40', 114.3, 6.02), ('MM', 100, '80', 114.3, 8.56), ('MM', 100, '160', 114.3, 13.49),
    ('MM', 150, '40', 168.3, 7.11), ('MM', 150, '80', 168.3, 10.97), ('MM', 150, '160', 168.3, 18.26),
    ('MM', 200, '40', 219.1, 8.18), ('MM', 200, '80', 219.1, 12.70), ('MM', 200, '160', 219.1, 23.01),
    ('MM', 250, '40', 273.1, 9.27), ('MM', 250, '80', 273.1, 15.09), ('MM', 250, '160', 273.1, 28.57),
    ('MM', 300, '40', 323.8, 10.31), ('MM', 300, '80', 323.8, 17.48), ('MM', 300, '160', 323.8, 33.32);

-- Outlet pipe insulation thicknesses offered, in inches (IN) and millimeters (MM).
CREATE TABLE [PipeInsulation] ([DiameterUnit] TEXT(2), [Thickness] LONG);
INSERT INTO [PipeInsulation] ([DiameterUnit], [Thickness]) VALUES
    ('IN', 1), ('IN', 2), ('IN', 3), ('IN', 4), ('MM', 25), ('MM', 50), ('MM', 75), ('MM', 100);

-- ISA datasheet items (ISA-20.50 line numbers): one row per choice of an item, in form order; an
-- item without choices (the program fills it in) has one row with an empty choice.
CREATE TABLE [ISAChoices] ([ID] LONG, [ISAKey] TEXT(10), [ISAPrompt] TEXT(50), [ISAChoice] TEXT(50));
INSERT INTO [ISAChoices] ([ID], [ISAKey], [ISAPrompt], [ISAChoice]) VALUES
    (1, '13', 'Pipe Line Size In', ''), (2, '14', 'Pipe Line Size Out', ''),
    (3, '14.1', 'Pipe Line Schedule', ''), (4, '15', 'Pipe Line Insulation', ''),
    (5, '16', 'Body Type', ''), (6, '17', 'Body Size', ''),
    (7, '18', 'ANSI Class', 'ANSI 150'), (8, '18', 'ANSI Class', 'ANSI 300'), (9, '18', 'ANSI Class', 'ANSI 600'),
    (10, '19', 'Manufacturer and Model', ''),
    (11, '20', 'Body/Bonnet Material', 'Carbon Steel (WCB)'), (12, '20', 'Body/Bonnet Material', 'Stainless Steel (CF8M)'),
    (13, '20', 'Body/Bonnet Material', 'Ductile Iron'), (14, '20', 'Body/Bonnet Material', 'Alloy 20 (CN7M)'),
    (15, '22', 'End Connection', 'Wafer'), (16, '22', 'End Connection', 'Lugged'),
    (17, '22', 'End Connection', 'Flanged, Raised Face'),
    (18, '25', 'Flow Direction', 'Standard'), (19, '25', 'Flow Direction', 'Reverse'),
    (20, '26', 'Type of Bonnet', 'Standard'), (21, '26', 'Type of Bonnet', 'Extended'),
    (22, '28', 'Packing Material', 'PTFE'), (23, '28', 'Packing Material', 'Graphite'),
    (24, '29', 'Packing Type', 'V-Ring'), (25, '29', 'Packing Type', 'Braided'), (26, '29', 'Packing Type', 'Live-Loaded'),
    (27, '33A', 'Trim Size', ''), (28, '34', 'Characteristic', ''),
    (29, '36A', 'Rated Cv', ''), (30, '36B', 'Rated FL Squared', ''), (31, '36C', 'Rated XT', ''),
    (32, '37', 'Plug/Ball/Disk Material', '316 Stainless Steel'), (33, '37', 'Plug/Ball/Disk Material', 'CF8M'),
    (34, '37', 'Plug/Ball/Disk Material', '17-4 PH Stainless Steel'),
    (35, '38', 'Seat Material', 'PTFE'), (36, '38', 'Seat Material', 'Reinforced PTFE'), (37, '38', 'Seat Material', 'Metal'),
    (38, '40', 'Stem Material', '17-4 PH Stainless Steel'), (39, '40', 'Stem Material', '316 Stainless Steel'),
    (40, '40', 'Stem Material', 'Nitronic 50'),
    (41, '41', 'Actuator Type', 'Pneumatic Spring Diaphragm'), (42, '41', 'Actuator Type', 'Pneumatic Piston'),
    (43, '41', 'Actuator Type', 'Electric'),
    (44, '46', 'Spring Action', 'Fail Open'), (45, '46', 'Spring Action', 'Fail Closed'), (46, '46', 'Spring Action', 'Fail in Place'),
    (47, '54', 'Positioner Input Signal', '4-20 mA'), (48, '54', 'Positioner Input Signal', '3-15 psig'),
    (49, '54', 'Positioner Input Signal', '4-20 mA with HART'),
    (50, '55', 'Positioner Type', 'Electro-Pneumatic'), (51, '55', 'Positioner Type', 'Pneumatic'),
    (52, '55', 'Positioner Type', 'Digital'),
    (53, '70', 'Leakage Class (ANSI/FCI 70-2)', 'Class IV'), (54, '70', 'Leakage Class (ANSI/FCI 70-2)', 'Class V'),
    (55, '70', 'Leakage Class (ANSI/FCI 70-2)', 'Class VI');

-- Saved queries (parameters bound in the order declared).
CREATE VIEW [qDiametersUnits] AS SELECT [DiameterUnit], [DiameterUnitDescription] FROM [DiameterUnits];

CREATE PROCEDURE [qDiameterUnit] (paramDiameterUnit TEXT)
    AS SELECT * FROM [DiameterUnits] WHERE [DiameterUnit] = paramDiameterUnit;

CREATE VIEW [qPressureUnits] AS SELECT [PressureUnit], [PressureUnitDescription] FROM [PressureUnits] ORDER BY [SortOrder];

CREATE PROCEDURE [qPressureUnitByPressureUnit] (paramPressureUnit TEXT)
    AS SELECT [PressureUnit], [AbsolutePressureUnit], [GaugePressureUnit], [PressureConstant], [GaugeValue]
    FROM [PressureUnits] WHERE [PressureUnit] = paramPressureUnit;

CREATE VIEW [qTemperatureUnits] AS SELECT [TemperatureUnit], [TemperatureUnitDescription] FROM [TemperatureUnits] ORDER BY [SortOrder];

CREATE PROCEDURE [qTemperatureUnit] (paramTemperatureUnit TEXT)
    AS SELECT [TemperatureUnit], [TemperatureConstant] FROM [TemperatureUnits] WHERE [TemperatureUnit] = paramTemperatureUnit;

CREATE VIEW [qFluidTypes] AS SELECT [FluidType], [FluidTypeElement] FROM [FluidTypes] ORDER BY [FluidTypeElement];

CREATE PROCEDURE [qFluidIdByFluidType] (paramFluidType TEXT)
    AS SELECT [FluidTypeElement] FROM [FluidTypes] WHERE [FluidType] = paramFluidType;

CREATE PROCEDURE [qFluidNamesByType] (paramFluidType TEXT)
    AS SELECT [FluidName] FROM [Fluids] WHERE [FluidType] = paramFluidType ORDER BY [SortOrder];

CREATE PROCEDURE [qFlowUnitsByFluidID] (paramFluidID INTEGER)
    AS SELECT [FlowUnit], [FlowUnitDescription] FROM [FlowUnits] WHERE [FluidTypeElement] = paramFluidID ORDER BY [SortOrder];

CREATE PROCEDURE [qFlowUnit] (paramFlowUnit TEXT, paramFluidType TEXT)
    AS SELECT [FlowUnit], [FlowConstant], [NV], [WeightConstant], [WgtVelConst], [VolIndicator],
    [FC1Heading], [FC1Unit], [FC2Heading], [FC2Unit], [FC3Heading], [FC3Unit], [VelocityUnit]
    FROM [FlowUnits] WHERE [FlowUnit] = paramFlowUnit AND [FluidType] = paramFluidType;

CREATE PROCEDURE [qFluidDataByName] (paramFluidName TEXT, paramFluidType TEXT)
    AS SELECT * FROM [Fluids] WHERE [FluidName] = paramFluidName AND [FluidType] = paramFluidType;

CREATE VIEW [qPipeSizes] AS SELECT [PipeSize_IN], [PipeSize_MM] FROM [PipeSizes] ORDER BY [PipeSize_IN];

CREATE VIEW [qPipeSchedules] AS SELECT [OutletPipeSchedule] FROM [PipeSchedules] ORDER BY [SortOrder];

CREATE PROCEDURE [qPipeOutletDataByIN] (paramPipeSize DOUBLE, paramOutletPipeSchedule TEXT)
    AS SELECT [OutletPipeDiameter], [OutletPipeThickness] FROM [PipeOutletData]
    WHERE [DiameterUnit] = 'IN' AND [PipeSize] = paramPipeSize AND [OutletPipeSchedule] = paramOutletPipeSchedule;

CREATE PROCEDURE [qPipeOutletDataByMM] (paramPipeSize DOUBLE, paramOutletPipeSchedule TEXT)
    AS SELECT [OutletPipeDiameter], [OutletPipeThickness] FROM [PipeOutletData]
    WHERE [DiameterUnit] = 'MM' AND [PipeSize] = paramPipeSize AND [OutletPipeSchedule] = paramOutletPipeSchedule;

CREATE VIEW [qPipeInsulationThicknessInIN] AS SELECT [Thickness] FROM [PipeInsulation] WHERE [DiameterUnit] = 'IN' ORDER BY [Thickness];

CREATE VIEW [qPipeInsulationThicknessInMM] AS SELECT [Thickness] FROM [PipeInsulation] WHERE [DiameterUnit] = 'MM' ORDER BY [Thickness];

CREATE VIEW [qISAChoices] AS SELECT [ISAKey], [ISAPrompt], [ISAChoice] FROM [ISAChoices] ORDER BY [ID];
