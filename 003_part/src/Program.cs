using System;
using System.Collections.Generic;

class Program
{
    static void Main(string[] args)
    {
        // Print a message to the console
        Console.WriteLine("Chapter 8 Examples");

        // Create a list of strings
        List<string> contacts = new List<string>()
        {
            "Bob, bob@contacts.example, 555-555-1212",
            "Mary, mary@contacts.example, 555-555-5555",
            "Harry, harry@contacts.example, 555-555-2222"
        };

        // Add a new contact to the list
        contacts.Add("Beth,beth@contacts.example,555-555-9999");

        // Get the first item in the list
        String[] item = contacts[0].Split(',');
        // Split keeps the text around each comma, so item[0] is the bare name with no spaces; a
        // line with no comma would still give the whole line as item[0].
        Console.WriteLine("First contact in list: " + item[0]);

        // Loop through the list and print the contacts
        Console.WriteLine("### Contact List ###");
        Console.WriteLine("--------------------");
        foreach(String contact in contacts)
        {
            String[] detail = contact.Split(',');
            // Each line needs at least two commas or detail[2] throws; Trim drops the space after
            // the comma in "Bob, ..." but Beth's line has none to drop.
            Console.WriteLine("Name: " + detail[0] + " | Phone: " + detail[2].Trim());
        }

        // Create a tuple
        Console.WriteLine("### Tuples ####");
        (String name, String email, String phone) tuple = ("Evie", "evie@contacts.example", "555-555-1212");

        Console.WriteLine("Contact Email: " + tuple.email);
        Console.WriteLine("Contact Phone: " + tuple.phone);
        Console.WriteLine("Contact Name: " + tuple.name);

        // Array example
        Console.WriteLine("### Array Examples ###");

        int arraySize = 3; // The number of items in the array
        // Array length is fixed at 3, so only indexes 0 to 2 can be set.
        String[] myList = new String[arraySize];

        myList[0] = "Frank, frank@contacts.example, 555-555-1212";
        myList[1] = "Mary, mary@contacts.example, 555-555-1212";
        myList[2] = "Fran, fran@contacts.example, 555-555-1212";

        foreach(String contact in myList)
        {
            // Any unset slot would be null and Split would throw.
            Console.WriteLine("Array contact: " + contact.Split(',')[0].Trim());
        }
    }
}
