/*
 * Builds one position in nanometres and one in the default units, prints their sum and difference,
 * then subtracts in place and compares them; b's Changed handler prints the component names of
 * each change.
 */
using System;
using Ellalin.Metrology.Analysis.Interop;
using Ellalin.Metrology.Motion.Interfaces;

// Two stage positions in different units: listen, add, subtract and compare.
StagePosition a = new StagePosition();
a.X.SetValueAndUnit(1500000, Unit.Nanometers);
a.Y.SetValueAndUnit(250000, Unit.Nanometers);

StagePosition b = new StagePosition();
b.Changed += (sender, e) => Console.WriteLine("b changed: " + string.Join(", ", e.Names));
b.X.SetValue(2);
b.Y.SetValue(0.25, Unit.Mm);

Console.WriteLine("a = " + a);
Console.WriteLine("b = " + b);
Console.WriteLine("a + b = " + (a + b));
Console.WriteLine("b - a = " + (b - a));

// X becomes 2 - 1.5 = 0.5 and Y 0.25 - 0.25 = 0, in b's millimetres.
b.Subtract(a);
Console.WriteLine("b after Subtract(a) = " + b);
Console.WriteLine("a == b: " + (a == b));
b.X.SetValue(1.5);
b.Y.SetValue(0.25);
Console.WriteLine("a == b after setting b to 1.5 mm, 0.25 mm: " + (a == b));
