/*
 * Reads an age from the console and throws on a negative value, then runs a division inside
 * try/catch handlers ordered from specific to general, with finally printing a closing message.
 */
using System;
class Program{
    static void Main(string[] args){
        Console.WriteLine("Chapter 7");
        Console.WriteLine("Enter your age: ");
        int age = Convert.ToInt32(Console.ReadLine());
        // A negative age throws here, outside the try, so no catch or finally handles it.
        if(age < 0){
            throw new ArgumentException("Age can not be negative.");
        }
        try{
         int x = 7;
         int result = x / 1;
        }
        catch(DivideByZeroException){
            Console.WriteLine("You entered a number that divides by zero, please try again.");
        }
        catch(MyCustomException ex){
            Console.WriteLine(ex.ToString());
        }
        catch(Exception ex){
        Console.WriteLine(ex.ToString());
        Console.WriteLine($"Exception Type: {ex.GetType().Name}");
        }
        finally{
        Console.WriteLine("Thank you for using our application.");
        }
    }
}

public class MyCustomException : Exception{
    public MyCustomException(string message) : base(message){}
}
