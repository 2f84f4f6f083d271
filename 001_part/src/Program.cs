// Chapter 9 Exercise 7: Working with DateTime
Console.WriteLine("### Chapter 9 DateTime Class ###");

// Two given dates
DateTime myDate = DateTime.Now;
DateTime thirtyDay = myDate.AddDays(30);
DateTime sixtyDay = myDate.AddDays(60);

Console.WriteLine(sixtyDay);

// Difference in dates
TimeSpan difference = sixtyDay - thirtyDay;
// Both dates come from the same moment, so the span is exactly 30 days, printed as 30.00:00:00
// under the default culture.
Console.WriteLine(difference);

// change given date for top 6 digits
int month = 03;
int day = 21;
int year = 2015;
// Month, day and year must form a valid date, or the constructor throws
// ArgumentOutOfRangeException.
DateTime myDateNew = new DateTime(year, month, day);
Console.WriteLine(myDateNew.ToLongDateString());

String shortDateString = String.Format("{0:d}", myDateNew);
