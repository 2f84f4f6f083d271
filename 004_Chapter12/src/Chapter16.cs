namespace Chapter12;

class Chapter16
{
    public void myLINQ()
    {
        Console.WriteLine("### Chapter 16 LINQ ###");

        // Fixed sample data: sum 91, average 11.375, eight items.
        List<int> numbers = new List<int> { 5, 9, 6, 15, 12, 22, 3, 19 };

        Console.WriteLine(" ### LINQ Where Example ###");
        //Obtain new List with numbers greater than 10
        IEnumerable<int> whereExpression = numbers.Where(x => x > 10);

        //Iterate and print elements from new list
        foreach (var num in whereExpression)
        {
            Console.WriteLine(num);
        }

        // The doubled values are printed first, then only those above 20.
        Console.WriteLine(" ### Select Where Example ###");

        //we are attempting to print each number and then determine which are greater than 20
        //Create a new List with the elements of the first list multiplied by 2.  This is lambda syntax
        var selectResult = numbers.Select(x => x * 2);
        //for each number, print the new number
        foreach(var num in selectResult){
            // Select is deferred, so the doubling runs again each time selectResult is enumerated,
            // including through whereResult below.
            Console.WriteLine(num);
        }

        //we take the selectResult variable populated above and filter to see whihc numbers are larger than 20
        var whereResult = selectResult.Where(x => x > 20);
        //for each number, print the new number that is greater than 20
        foreach(var num in whereResult){
            // With the sample data this prints 30, 24, 44, 38.
            Console.WriteLine(num);
        }

        //LINQ OrderBy
        Console.WriteLine("### Order By Examples ###");
        // ToList runs the sort once; largest first, 22 down to 3.
        var orderedNumbers = numbers.OrderByDescending(x => x).ToList();

        //print the list in the new order
        foreach (var num in orderedNumbers){
            Console.WriteLine(num);
        }

        Console.WriteLine("### Aggregate Examples ###");
        var sum = numbers.Sum();
        Console.WriteLine(sum);
        // Average returns a double and throws on an empty list, unlike Sum, which returns 0.
        var average = numbers.Average();
        Console.WriteLine(average);

    }
}
