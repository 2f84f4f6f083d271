// See https://aka.ms/new-console-template for more information
Console.WriteLine("Hello, World!");

// 4. Write statements to declare the following variables and initialize them with appropriate values.
// 4a. A string named firstName
string firstName = "Jordan";
// 4b. An int named heightInCentimeters with value 21 
int heightInCentimeters = 21;
// 4c. A string named lastName
string lastName = "Riverstone";
// 4d. A string named numberAsText with value "7"
string numberAsText = "7";
// 4e. An int named numberAsNumber with value 3
int numberAsNumber = 3;
// 4f. An int named sum
// 4g. Statements to set sum to the value of numberAsText plus numberAsNumber
int sum = System.Convert.ToInt32(numberAsText) + numberAsNumber;
// 4h. Statements to declare a string named aboutMe and set it to the value of firstName plus " " plus lastName
string aboutMe = firstName + " " + lastName;
// 4i. A string named nothing with no value
string nothing = null;
// 4j. A string named empty with an empty string value
string empty = "";
