namespace Chapter12;

using System;

class Program{
    static void Main(string[] args)
    {
        //instantiate the contacts object
        Console.WriteLine("My Chapter 12 Application");
        Contacts addContact = new Contacts();
        //call the contacts two different methods to print contact object data
        addContact.contact2();
        addContact.contact1();

        //call the static method that does file i/o
        Chapter15.myFileIO("Bob","Smith");
        Chapter15.myFileIO("Harry","Jones");
        Chapter15.myFileIO("Mary","Johnson");

        //instantiate the LINQ results to execute the method
        Chapter16 mylinq = new Chapter16();
        mylinq.myLINQ();

    }
}
