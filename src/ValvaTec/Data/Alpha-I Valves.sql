-- Valve database, loaded by the Jet stand-in (stubs/Jet) from this SQL script.
-- AllValves: one row per body style, size, trim characteristic, trim style and trim size,
-- with the flow coefficient (CV), liquid pressure recovery factor squared (F12 = FL^2),
-- incipient cavitation index (Kc) and pressure differential ratio factor (Xt) at 10% to 100%
-- travel (columns 1 to 10). a is the pressure scale effect exponent and dR the size (inches) of
-- the tested reference valve of the cavitation sigma curves; NULL for styles without them.

CREATE TABLE [ValveStyles] ([ValveStyle] TEXT(10), [ValveStyleDescription] TEXT(50));

INSERT INTO [ValveStyles] ([ValveStyle], [ValveStyleDescription]) VALUES
    ('BAW', 'Butterfly, Wafer Body'),
    ('BHP', 'Butterfly, High Performance'),
    ('BOS', 'Ball, Segmented'),
    ('PEC', 'Plug, Eccentric Rotary'),
    ('RCV', 'Rotary Control Valve'),
    ('VPB', 'Ball, V-Port'),
    ('GLB', 'Globe, Cage Guided');

CREATE TABLE [AllValves] (
    [ValveStyle] TEXT(10),
    [ValveSize_IN] DOUBLE,
    [ValveSize_MM] DOUBLE,
    [TChar] TEXT(30),
    [TStyle] TEXT(30),
    [TSize] TEXT(20),
    [CV1] DOUBLE, [CV2] DOUBLE, [CV3] DOUBLE, [CV4] DOUBLE, [CV5] DOUBLE, [CV6] DOUBLE, [CV7] DOUBLE, [CV8] DOUBLE, [CV9] DOUBLE, [CV10] DOUBLE,
    [F121] DOUBLE, [F122] DOUBLE, [F123] DOUBLE, [F124] DOUBLE, [F125] DOUBLE, [F126] DOUBLE, [F127] DOUBLE, [F128] DOUBLE, [F129] DOUBLE, [F1210] DOUBLE,
    [Kc1] DOUBLE, [Kc2] DOUBLE, [Kc3] DOUBLE, [Kc4] DOUBLE, [Kc5] DOUBLE, [Kc6] DOUBLE, [Kc7] DOUBLE, [Kc8] DOUBLE, [Kc9] DOUBLE, [Kc10] DOUBLE,
    [Xt1] DOUBLE, [Xt2] DOUBLE, [Xt3] DOUBLE, [Xt4] DOUBLE, [Xt5] DOUBLE, [Xt6] DOUBLE, [Xt7] DOUBLE, [Xt8] DOUBLE, [Xt9] DOUBLE, [Xt10] DOUBLE,
    [a] DOUBLE, [dR] DOUBLE);

-- BAW: Butterfly, Wafer Body
INSERT INTO [AllValves] ([ValveStyle], [ValveSize_IN], [ValveSize_MM], [TChar], [TStyle], [TSize],
    [CV1], [CV2], [CV3], [CV4], [CV5], [CV6], [CV7], [CV8], [CV9], [CV10],
    [F121], [F122], [F123], [F124], [F125], [F126], [F127], [F128], [F129], [F1210],
    [Kc1], [Kc2], [Kc3], [Kc4], [Kc5], [Kc6], [Kc7], [Kc8], [Kc9], [Kc10],
    [Xt1], [Xt2], [Xt3], [Xt4], [Xt5], [Xt6], [Xt7], [Xt8], [Xt9], [Xt10],
    [a], [dR]) VALUES
    ('BAW', 4, 100, 'Equal %', 'Standard Disc', 'Full',
     16, 48, 96, 160, 240, 344, 464, 592, 712, 800,
     0.80, 0.78, 0.75, 0.71, 0.66, 0.60, 0.54, 0.48, 0.43, 0.40,
     0.62, 0.61, 0.58, 0.55, 0.51, 0.47, 0.42, 0.37, 0.34, 0.31,
     0.72, 0.70, 0.66, 0.60, 0.53, 0.46, 0.39, 0.33, 0.28, 0.25,
     0.28, 4),
    ('BAW', 6, 150, 'Equal %', 'Standard Disc', 'Full',
     36, 108, 216, 360, 540, 774, 1044, 1332, 1602, 1800,
     0.80, 0.78, 0.75, 0.71, 0.66, 0.60, 0.54, 0.48, 0.43, 0.40,
     0.62, 0.61, 0.58, 0.55, 0.51, 0.47, 0.42, 0.37, 0.34, 0.31,
     0.72, 0.70, 0.66, 0.60, 0.53, 0.46, 0.39, 0.33, 0.28, 0.25,
     0.28, 4),
    ('BAW', 8, 200, 'Equal %', 'Standard Disc', 'Full',
     64, 192, 384, 640, 960, 1376, 1856, 2368, 2848, 3200,
     0.80, 0.78, 0.75, 0.71, 0.66, 0.60, 0.54, 0.48, 0.43, 0.40,
     0.62, 0.61, 0.58, 0.55, 0.51, 0.47, 0.42, 0.37, 0.34, 0.31,
     0.72, 0.70, 0.66, 0.60, 0.53, 0.46, 0.39, 0.33, 0.28, 0.25,
     0.28, 4);

-- BHP: Butterfly, High Performance
INSERT INTO [AllValves] ([ValveStyle], [ValveSize_IN], [ValveSize_MM], [TChar], [TStyle], [TSize],
    [CV1], [CV2], [CV3], [CV4], [CV5], [CV6], [CV7], [CV8], [CV9], [CV10],
    [F121], [F122], [F123], [F124], [F125], [F126], [F127], [F128], [F129], [F1210],
    [Kc1], [Kc2], [Kc3], [Kc4], [Kc5], [Kc6], [Kc7], [Kc8], [Kc9], [Kc10],
    [Xt1], [Xt2], [Xt3], [Xt4], [Xt5], [Xt6], [Xt7], [Xt8], [Xt9], [Xt10],
    [a], [dR]) VALUES
    ('BHP', 3, 80, 'Equal %', 'Flow into Flat', 'Full',
     8, 20, 40, 68, 104, 148, 204, 268, 336, 400,
     0.82, 0.80, 0.77, 0.73, 0.68, 0.63, 0.57, 0.52, 0.47, 0.43,
     0.64, 0.62, 0.60, 0.57, 0.53, 0.49, 0.44, 0.41, 0.37, 0.34,
     0.74, 0.71, 0.67, 0.62, 0.56, 0.49, 0.42, 0.36, 0.31, 0.27,
     0.3, 4),
    ('BHP', 4, 100, 'Equal %', 'Flow into Flat', 'Full',
     14.4, 36, 72, 122, 187, 266, 367, 482, 605, 720,
     0.82, 0.80, 0.77, 0.73, 0.68, 0.63, 0.57, 0.52, 0.47, 0.43,
     0.64, 0.62, 0.60, 0.57, 0.53, 0.49, 0.44, 0.41, 0.37, 0.34,
     0.74, 0.71, 0.67, 0.62, 0.56, 0.49, 0.42, 0.36, 0.31, 0.27,
     0.3, 4),
    ('BHP', 6, 150, 'Equal %', 'Flow into Flat', 'Full',
     32.4, 81, 162, 275, 421, 599, 826, 1085, 1361, 1620,
     0.82, 0.80, 0.77, 0.73, 0.68, 0.63, 0.57, 0.52, 0.47, 0.43,
     0.64, 0.62, 0.60, 0.57, 0.53, 0.49, 0.44, 0.41, 0.37, 0.34,
     0.74, 0.71, 0.67, 0.62, 0.56, 0.49, 0.42, 0.36, 0.31, 0.27,
     0.3, 4);

-- BOS: Ball, Segmented
INSERT INTO [AllValves] ([ValveStyle], [ValveSize_IN], [ValveSize_MM], [TChar], [TStyle], [TSize],
    [CV1], [CV2], [CV3], [CV4], [CV5], [CV6], [CV7], [CV8], [CV9], [CV10],
    [F121], [F122], [F123], [F124], [F125], [F126], [F127], [F128], [F129], [F1210],
    [Kc1], [Kc2], [Kc3], [Kc4], [Kc5], [Kc6], [Kc7], [Kc8], [Kc9], [Kc10],
    [Xt1], [Xt2], [Xt3], [Xt4], [Xt5], [Xt6], [Xt7], [Xt8], [Xt9], [Xt10],
    [a], [dR]) VALUES
    ('BOS', 2, 50, 'Equal %', 'Flow into Flat', 'Full',
     3.45, 8.05, 13.8, 21.9, 31.1, 42.5, 56.4, 72.5, 92, 115,
     0.85, 0.83, 0.80, 0.76, 0.71, 0.66, 0.61, 0.57, 0.53, 0.50,
     0.66, 0.65, 0.62, 0.59, 0.55, 0.51, 0.48, 0.44, 0.41, 0.39,
     0.75, 0.72, 0.68, 0.63, 0.57, 0.51, 0.46, 0.42, 0.38, 0.35,
     0.25, 3),
    ('BOS', 3, 80, 'Equal %', 'Flow into Flat', 'Full',
     7.8, 18.2, 31.2, 49.4, 70.2, 96.2, 127, 164, 208, 260,
     0.85, 0.83, 0.80, 0.76, 0.71, 0.66, 0.61, 0.57, 0.53, 0.50,
     0.66, 0.65, 0.62, 0.59, 0.55, 0.51, 0.48, 0.44, 0.41, 0.39,
     0.75, 0.72, 0.68, 0.63, 0.57, 0.51, 0.46, 0.42, 0.38, 0.35,
     0.25, 3),
    ('BOS', 3, 80, 'Equal %', 'Flow into Flat', 'Reduced',
     4.65, 10.9, 18.6, 29.4, 41.9, 57.4, 76, 97.7, 124, 155,
     0.89, 0.87, 0.84, 0.80, 0.75, 0.70, 0.65, 0.61, 0.57, 0.54,
     0.69, 0.68, 0.66, 0.62, 0.58, 0.55, 0.51, 0.48, 0.44, 0.42,
     0.79, 0.76, 0.72, 0.67, 0.61, 0.55, 0.50, 0.46, 0.42, 0.39,
     0.25, 3),
    ('BOS', 4, 100, 'Equal %', 'Flow into Flat', 'Full',
     13.8, 32.2, 55.2, 87.4, 124, 170, 225, 290, 368, 460,
     0.85, 0.83, 0.80, 0.76, 0.71, 0.66, 0.61, 0.57, 0.53, 0.50,
     0.66, 0.65, 0.62, 0.59, 0.55, 0.51, 0.48, 0.44, 0.41, 0.39,
     0.75, 0.72, 0.68, 0.63, 0.57, 0.51, 0.46, 0.42, 0.38, 0.35,
     0.25, 3),
    ('BOS', 6, 150, 'Equal %', 'Flow into Flat', 'Full',
     30.9, 72.1, 124, 196, 278, 381, 505, 649, 824, 1030,
     0.85, 0.83, 0.80, 0.76, 0.71, 0.66, 0.61, 0.57, 0.53, 0.50,
     0.66, 0.65, 0.62, 0.59, 0.55, 0.51, 0.48, 0.44, 0.41, 0.39,
     0.75, 0.72, 0.68, 0.63, 0.57, 0.51, 0.46, 0.42, 0.38, 0.35,
     0.25, 3);

-- PEC: Plug, Eccentric Rotary
INSERT INTO [AllValves] ([ValveStyle], [ValveSize_IN], [ValveSize_MM], [TChar], [TStyle], [TSize],
    [CV1], [CV2], [CV3], [CV4], [CV5], [CV6], [CV7], [CV8], [CV9], [CV10],
    [F121], [F122], [F123], [F124], [F125], [F126], [F127], [F128], [F129], [F1210],
    [Kc1], [Kc2], [Kc3], [Kc4], [Kc5], [Kc6], [Kc7], [Kc8], [Kc9], [Kc10],
    [Xt1], [Xt2], [Xt3], [Xt4], [Xt5], [Xt6], [Xt7], [Xt8], [Xt9], [Xt10],
    [a], [dR]) VALUES
    ('PEC', 2, 50, 'Linear', 'Shaft Down Stream', 'Full',
     4.4, 9.35, 14.9, 20.4, 25.8, 31.3, 36.9, 42.9, 49, 55,
     0.85, 0.84, 0.83, 0.81, 0.80, 0.78, 0.77, 0.75, 0.74, 0.72,
     0.66, 0.66, 0.65, 0.63, 0.62, 0.61, 0.60, 0.58, 0.58, 0.56,
     0.72, 0.71, 0.69, 0.67, 0.65, 0.63, 0.61, 0.59, 0.57, 0.55,
     0.22, 3),
    ('PEC', 3, 80, 'Linear', 'Shaft Down Stream', 'Full',
     10, 21.2, 33.8, 46.2, 58.8, 71.2, 83.8, 97.5, 111, 125,
     0.85, 0.84, 0.83, 0.81, 0.80, 0.78, 0.77, 0.75, 0.74, 0.72,
     0.66, 0.66, 0.65, 0.63, 0.62, 0.61, 0.60, 0.58, 0.58, 0.56,
     0.72, 0.71, 0.69, 0.67, 0.65, 0.63, 0.61, 0.59, 0.57, 0.55,
     0.22, 3),
    ('PEC', 3, 80, 'Linear', 'Shaft Down Stream', 'Reduced',
     6, 12.8, 20.2, 27.8, 35.2, 42.7, 50.2, 58.5, 66.8, 75,
     0.89, 0.88, 0.87, 0.85, 0.84, 0.82, 0.81, 0.79, 0.78, 0.76,
     0.69, 0.69, 0.68, 0.66, 0.66, 0.64, 0.63, 0.62, 0.61, 0.59,
     0.76, 0.75, 0.73, 0.71, 0.69, 0.67, 0.65, 0.63, 0.61, 0.59,
     0.22, 3),
    ('PEC', 4, 100, 'Linear', 'Shaft Down Stream', 'Full',
     18, 38.2, 60.8, 83.2, 106, 128, 151, 176, 200, 225,
     0.85, 0.84, 0.83, 0.81, 0.80, 0.78, 0.77, 0.75, 0.74, 0.72,
     0.66, 0.66, 0.65, 0.63, 0.62, 0.61, 0.60, 0.58, 0.58, 0.56,
     0.72, 0.71, 0.69, 0.67, 0.65, 0.63, 0.61, 0.59, 0.57, 0.55,
     0.22, 3),
    ('PEC', 6, 150, 'Linear', 'Shaft Down Stream', 'Full',
     40, 85, 135, 185, 235, 285, 335, 390, 445, 500,
     0.85, 0.84, 0.83, 0.81, 0.80, 0.78, 0.77, 0.75, 0.74, 0.72,
     0.66, 0.66, 0.65, 0.63, 0.62, 0.61, 0.60, 0.58, 0.58, 0.56,
     0.72, 0.71, 0.69, 0.67, 0.65, 0.63, 0.61, 0.59, 0.57, 0.55,
     0.22, 3);

-- RCV: Rotary Control Valve
INSERT INTO [AllValves] ([ValveStyle], [ValveSize_IN], [ValveSize_MM], [TChar], [TStyle], [TSize],
    [CV1], [CV2], [CV3], [CV4], [CV5], [CV6], [CV7], [CV8], [CV9], [CV10],
    [F121], [F122], [F123], [F124], [F125], [F126], [F127], [F128], [F129], [F1210],
    [Kc1], [Kc2], [Kc3], [Kc4], [Kc5], [Kc6], [Kc7], [Kc8], [Kc9], [Kc10],
    [Xt1], [Xt2], [Xt3], [Xt4], [Xt5], [Xt6], [Xt7], [Xt8], [Xt9], [Xt10],
    [a], [dR]) VALUES
    ('RCV', 2, 50, 'Equal %', 'Shaft Down Stream', 'Full',
     2.4, 5.6, 9.6, 15.2, 21.6, 29.6, 39.2, 50.4, 64, 80,
     0.84, 0.82, 0.80, 0.77, 0.74, 0.71, 0.68, 0.65, 0.62, 0.60,
     0.66, 0.64, 0.62, 0.60, 0.58, 0.55, 0.53, 0.51, 0.48, 0.47,
     0.73, 0.71, 0.68, 0.64, 0.60, 0.56, 0.52, 0.48, 0.45, 0.42,
     0.24, 3),
    ('RCV', 2, 50, 'Linear', 'Shaft Down Stream', 'Full',
     6.4, 13.6, 21.6, 29.6, 37.6, 45.6, 53.6, 62.4, 71.2, 80,
     0.84, 0.82, 0.80, 0.77, 0.74, 0.71, 0.68, 0.65, 0.62, 0.60,
     0.66, 0.64, 0.62, 0.60, 0.58, 0.55, 0.53, 0.51, 0.48, 0.47,
     0.73, 0.71, 0.68, 0.64, 0.60, 0.56, 0.52, 0.48, 0.45, 0.42,
     0.24, 3),
    ('RCV', 3, 80, 'Equal %', 'Shaft Down Stream', 'Full',
     5.4, 12.6, 21.6, 34.2, 48.6, 66.6, 88.2, 113, 144, 180,
     0.84, 0.82, 0.80, 0.77, 0.74, 0.71, 0.68, 0.65, 0.62, 0.60,
     0.66, 0.64, 0.62, 0.60, 0.58, 0.55, 0.53, 0.51, 0.48, 0.47,
     0.73, 0.71, 0.68, 0.64, 0.60, 0.56, 0.52, 0.48, 0.45, 0.42,
     0.24, 3),
    ('RCV', 3, 80, 'Linear', 'Shaft Down Stream', 'Full',
     14.4, 30.6, 48.6, 66.6, 84.6, 103, 121, 140, 160, 180,
     0.84, 0.82, 0.80, 0.77, 0.74, 0.71, 0.68, 0.65, 0.62, 0.60,
     0.66, 0.64, 0.62, 0.60, 0.58, 0.55, 0.53, 0.51, 0.48, 0.47,
     0.73, 0.71, 0.68, 0.64, 0.60, 0.56, 0.52, 0.48, 0.45, 0.42,
     0.24, 3),
    ('RCV', 4, 100, 'Equal %', 'Shaft Down Stream', 'Full',
     9.6, 22.4, 38.4, 60.8, 86.4, 118, 157, 202, 256, 320,
     0.84, 0.82, 0.80, 0.77, 0.74, 0.71, 0.68, 0.65, 0.62, 0.60,
     0.66, 0.64, 0.62, 0.60, 0.58, 0.55, 0.53, 0.51, 0.48, 0.47,
     0.73, 0.71, 0.68, 0.64, 0.60, 0.56, 0.52, 0.48, 0.45, 0.42,
     0.24, 3);

-- VPB: Ball, V-Port
INSERT INTO [AllValves] ([ValveStyle], [ValveSize_IN], [ValveSize_MM], [TChar], [TStyle], [TSize],
    [CV1], [CV2], [CV3], [CV4], [CV5], [CV6], [CV7], [CV8], [CV9], [CV10],
    [F121], [F122], [F123], [F124], [F125], [F126], [F127], [F128], [F129], [F1210],
    [Kc1], [Kc2], [Kc3], [Kc4], [Kc5], [Kc6], [Kc7], [Kc8], [Kc9], [Kc10],
    [Xt1], [Xt2], [Xt3], [Xt4], [Xt5], [Xt6], [Xt7], [Xt8], [Xt9], [Xt10],
    [a], [dR]) VALUES
    ('VPB', 2, 50, 'Equal %', 'Shaft Down Stream', 'Full',
     2.85, 6.65, 11.4, 18.1, 25.7, 35.1, 46.5, 59.9, 76, 95,
     0.84, 0.82, 0.79, 0.75, 0.70, 0.65, 0.60, 0.55, 0.51, 0.48,
     0.66, 0.64, 0.62, 0.58, 0.55, 0.51, 0.47, 0.43, 0.40, 0.37,
     0.74, 0.71, 0.67, 0.62, 0.56, 0.50, 0.45, 0.40, 0.36, 0.33,
     0.26, 4),
    ('VPB', 3, 80, 'Equal %', 'Shaft Down Stream', 'Full',
     6.45, 15.1, 25.8, 40.9, 58.1, 79.5, 105, 135, 172, 215,
     0.84, 0.82, 0.79, 0.75, 0.70, 0.65, 0.60, 0.55, 0.51, 0.48,
     0.66, 0.64, 0.62, 0.58, 0.55, 0.51, 0.47, 0.43, 0.40, 0.37,
     0.74, 0.71, 0.67, 0.62, 0.56, 0.50, 0.45, 0.40, 0.36, 0.33,
     0.26, 4),
    ('VPB', 4, 100, 'Equal %', 'Shaft Down Stream', 'Full',
     11.5, 27, 46.2, 73.2, 104, 142, 189, 243, 308, 385,
     0.84, 0.82, 0.79, 0.75, 0.70, 0.65, 0.60, 0.55, 0.51, 0.48,
     0.66, 0.64, 0.62, 0.58, 0.55, 0.51, 0.47, 0.43, 0.40, 0.37,
     0.74, 0.71, 0.67, 0.62, 0.56, 0.50, 0.45, 0.40, 0.36, 0.33,
     0.26, 4),
    ('VPB', 4, 100, 'Equal %', 'Shaft Down Stream', 'Reduced',
     6.9, 16.1, 27.6, 43.7, 62.1, 85.1, 113, 145, 184, 230,
     0.88, 0.86, 0.83, 0.79, 0.74, 0.69, 0.64, 0.59, 0.55, 0.52,
     0.69, 0.67, 0.65, 0.62, 0.58, 0.54, 0.50, 0.46, 0.43, 0.41,
     0.78, 0.75, 0.71, 0.66, 0.60, 0.54, 0.49, 0.44, 0.40, 0.37,
     0.26, 4),
    ('VPB', 6, 150, 'Equal %', 'Shaft Down Stream', 'Full',
     25.8, 60.2, 103, 163, 232, 318, 421, 542, 688, 860,
     0.84, 0.82, 0.79, 0.75, 0.70, 0.65, 0.60, 0.55, 0.51, 0.48,
     0.66, 0.64, 0.62, 0.58, 0.55, 0.51, 0.47, 0.43, 0.40, 0.37,
     0.74, 0.71, 0.67, 0.62, 0.56, 0.50, 0.45, 0.40, 0.36, 0.33,
     0.26, 4);

-- GLB: Globe, Cage Guided
INSERT INTO [AllValves] ([ValveStyle], [ValveSize_IN], [ValveSize_MM], [TChar], [TStyle], [TSize],
    [CV1], [CV2], [CV3], [CV4], [CV5], [CV6], [CV7], [CV8], [CV9], [CV10],
    [F121], [F122], [F123], [F124], [F125], [F126], [F127], [F128], [F129], [F1210],
    [Kc1], [Kc2], [Kc3], [Kc4], [Kc5], [Kc6], [Kc7], [Kc8], [Kc9], [Kc10],
    [Xt1], [Xt2], [Xt3], [Xt4], [Xt5], [Xt6], [Xt7], [Xt8], [Xt9], [Xt10],
    [a], [dR]) VALUES
    ('GLB', 1, 25, 'Equal %', 'Flow to Open', 'Full',
     0.6, 0.84, 1.08, 1.56, 2.16, 3.12, 4.32, 6.12, 8.52, 12,
     0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81,
     0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63,
     0.74, 0.74, 0.73, 0.73, 0.72, 0.72, 0.72, 0.71, 0.71, 0.70,
     NULL, NULL),
    ('GLB', 1, 25, 'Linear', 'Flow to Open', 'Full',
     0.96, 2.04, 3.24, 4.44, 5.64, 6.84, 8.04, 9.36, 10.7, 12,
     0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81,
     0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63,
     0.74, 0.74, 0.73, 0.73, 0.72, 0.72, 0.72, 0.71, 0.71, 0.70,
     NULL, NULL),
    ('GLB', 2, 50, 'Equal %', 'Flow to Open', 'Full',
     2.5, 3.5, 4.5, 6.5, 9, 13, 18, 25.5, 35.5, 50,
     0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81,
     0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63,
     0.74, 0.74, 0.73, 0.73, 0.72, 0.72, 0.72, 0.71, 0.71, 0.70,
     NULL, NULL),
    ('GLB', 2, 50, 'Linear', 'Flow to Open', 'Full',
     4, 8.5, 13.5, 18.5, 23.5, 28.5, 33.5, 39, 44.5, 50,
     0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81,
     0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63,
     0.74, 0.74, 0.73, 0.73, 0.72, 0.72, 0.72, 0.71, 0.71, 0.70,
     NULL, NULL),
    ('GLB', 3, 80, 'Equal %', 'Flow to Open', 'Full',
     5.5, 7.7, 9.9, 14.3, 19.8, 28.6, 39.6, 56.1, 78.1, 110,
     0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81,
     0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63,
     0.74, 0.74, 0.73, 0.73, 0.72, 0.72, 0.72, 0.71, 0.71, 0.70,
     NULL, NULL),
    ('GLB', 3, 80, 'Linear', 'Flow to Open', 'Full',
     8.8, 18.7, 29.7, 40.7, 51.7, 62.7, 73.7, 85.8, 97.9, 110,
     0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81,
     0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63,
     0.74, 0.74, 0.73, 0.73, 0.72, 0.72, 0.72, 0.71, 0.71, 0.70,
     NULL, NULL),
    ('GLB', 4, 100, 'Equal %', 'Flow to Open', 'Full',
     9.5, 13.3, 17.1, 24.7, 34.2, 49.4, 68.4, 96.9, 135, 190,
     0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81, 0.81,
     0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63, 0.63,
     0.74, 0.74, 0.73, 0.73, 0.72, 0.72, 0.72, 0.71, 0.71, 0.70,
     NULL, NULL);

-- Saved queries of the valve selection (parameters bound in the order declared).
CREATE VIEW [qValveStyles] AS SELECT [ValveStyle], [ValveStyleDescription] FROM [ValveStyles] ORDER BY [ValveStyle];

CREATE PROCEDURE [qValveSizes] (paramValveStyle TEXT)
    AS SELECT DISTINCT [ValveSize_IN], [ValveSize_MM] FROM [AllValves]
    WHERE [ValveStyle] = paramValveStyle ORDER BY [ValveSize_IN];

CREATE PROCEDURE [qValveTrimChars_IN] (paramValveStyle TEXT, paramValveSize DOUBLE)
    AS SELECT DISTINCT [TChar] FROM [AllValves]
    WHERE [ValveStyle] = paramValveStyle AND [ValveSize_IN] = paramValveSize ORDER BY [TChar];

CREATE PROCEDURE [qValveTrimStyles_IN] (paramValveStyle TEXT, paramValveSize DOUBLE, paramTChar TEXT)
    AS SELECT DISTINCT [TStyle] FROM [AllValves]
    WHERE [ValveStyle] = paramValveStyle AND [ValveSize_IN] = paramValveSize AND [TChar] = paramTChar ORDER BY [TStyle];

CREATE PROCEDURE [qValveTrimSizes_IN] (paramValveStyle TEXT, paramValveSize DOUBLE, paramTChar TEXT, paramTStyle TEXT)
    AS SELECT DISTINCT [TSize] FROM [AllValves]
    WHERE [ValveStyle] = paramValveStyle AND [ValveSize_IN] = paramValveSize AND [TChar] = paramTChar AND [TStyle] = paramTStyle ORDER BY [TSize];

CREATE PROCEDURE [qValve_IN] (paramValveStyle TEXT, paramValveSize DOUBLE, paramTChar TEXT, paramTStyle TEXT, paramTSize TEXT)
    AS SELECT * FROM [AllValves]
    WHERE [ValveStyle] = paramValveStyle AND [ValveSize_IN] = paramValveSize AND [TChar] = paramTChar AND [TStyle] = paramTStyle AND [TSize] = paramTSize;

CREATE PROCEDURE [qValveTrimChars_MM] (paramValveStyle TEXT, paramValveSize DOUBLE)
    AS SELECT DISTINCT [TChar] FROM [AllValves]
    WHERE [ValveStyle] = paramValveStyle AND [ValveSize_MM] = paramValveSize ORDER BY [TChar];

CREATE PROCEDURE [qValveTrimStyles_MM] (paramValveStyle TEXT, paramValveSize DOUBLE, paramTChar TEXT)
    AS SELECT DISTINCT [TStyle] FROM [AllValves]
    WHERE [ValveStyle] = paramValveStyle AND [ValveSize_MM] = paramValveSize AND [TChar] = paramTChar ORDER BY [TStyle];

CREATE PROCEDURE [qValveTrimSizes_MM] (paramValveStyle TEXT, paramValveSize DOUBLE, paramTChar TEXT, paramTStyle TEXT)
    AS SELECT DISTINCT [TSize] FROM [AllValves]
    WHERE [ValveStyle] = paramValveStyle AND [ValveSize_MM] = paramValveSize AND [TChar] = paramTChar AND [TStyle] = paramTStyle ORDER BY [TSize];

CREATE PROCEDURE [qValve_MM] (paramValveStyle TEXT, paramValveSize DOUBLE, paramTChar TEXT, paramTStyle TEXT, paramTSize TEXT)
    AS SELECT * FROM [AllValves]
    WHERE [ValveStyle] = paramValveStyle AND [ValveSize_MM] = paramValveSize AND [TChar] = paramTChar AND [TStyle] = paramTStyle AND [TSize] = paramTSize;
