namespace Chapter12;
using System;

class Contacts{
    public void contact1()
    {
        // Same layout as contact2: first name, last name, age.
        var item = new Tuple<string, string, int>("Daniel", "Novak", 21);
        //using .ItemX allows us to set variables to specific Items within the tuple
        string fname = item.Item1;
        string lname = item.Item2;
        int age = item.Item3;
        // Prints the last name before the first name.
        Console.WriteLine($"Contact Info: {lname}, {fname} Age: {age}");
    }

    public void contact2()
    {
        var item = new Tuple<string, string, int>("Bob", "Novak", 42);
        //using .ItemX allows us to set variables to specific Items within the tuple
        string fname = item.Item1;
        string lname = item.Item2;
        int age = item.Item3;
        Console.WriteLine($"Contact Info: {lname}, {fname} Age: {age}");
    }
}
