using System;

class Program
{
    /// <summary>
    /// Reads an age until int.TryParse succeeds, then a customer type; any whole number ends the
    /// loop, including 0, negatives and values above 120, and the end of input ends the program.
    /// </summary>
    static void Main(string[] args)
    {
        int age;
        bool ageParsed = false;

        do
        {
            Console.WriteLine("Enter your age: ");
            string ageString = Console.ReadLine();

            // ReadLine returns null at end of input, where no age will come.
            if (ageString == null)
                return;

            if (int.TryParse(ageString, out age))
            {
                ageParsed = true;
                Console.WriteLine($"You entered: {age}");
            }
            else
            {
                Console.WriteLine("Invalid entry. Please enter a valid number between 1 and 120.");
            }
        } while (!ageParsed);

        // Ages 0, negatives and 120 or more all reach the final else.
        if (age > 0 && age < 18)
        {
            Console.WriteLine("You can not vote, drink or retire");
        }
        else if (age >= 18 && age < 21)
        {
            Console.WriteLine("You can vote, but not drink or retire");
        }
        else if (age >= 21 && age < 65)
        {
            Console.WriteLine("You can vote and drink but not retire");
        }
        else if (age >= 65 && age < 120)
        {
            Console.WriteLine("You can vote, drink and   retire");
        }
        else
        {
            Console.WriteLine("Invalid entry");
        }

        Console.WriteLine("Enter customer type (C,R,W): ");
        string customer = Console.ReadLine();
        Console.WriteLine("You entered: " + customer);

        // Matching is case-sensitive: "c" or " C" falls to default.
        switch (customer)
        {
            case "C":
                Console.WriteLine("Customer");
                break;
            case "R":
                Console.WriteLine("Retailer");
                break;
            case "W":
                Console.WriteLine("Wholesaler");
                break;
            default:
                Console.WriteLine("No Customer Type Defined");
                break;
        }
    }
}
