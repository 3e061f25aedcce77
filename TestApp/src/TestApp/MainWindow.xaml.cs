/*
 * Lists users in a WPF window through a single shared UserDal; the button click loads whatever
 * GetUsers returns into listView1, while Add, Delete and Update send User objects with fixed
 * values to the same UserDal.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using NHibernate.Domain;
using NHibernate.DataPortal;

namespace TestApp
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created together with the window and reused by every method below.
        /// </summary>
        UserDal ud = new UserDal();

        public MainWindow()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Select();
        }
        private void Add()
        {
            User user = new User
            {  
                UserName = "testuser",
                Password = "123456",
                EmailAddress = "testuser@mail.example",
                LastLogon = DateTime.Now
            };
            ud.AddUser(user);

        }
        private void Delete()
        {

            // Only Id is set, so the other properties keep their defaults when this object reaches
            // DeleteUser.
            User user = new User
            {
                Id = 3

            };
            ud.DeleteUser(user);
           
        }
        private void Update()
        {

            User user = new User
            {
                Id=1,
                UserName = "testuser1",
                Password = "1234561",
                EmailAddress = "testuser1@mail.example",
                LastLogon = DateTime.Now
            };
            ud.UpdateUser(user);
        }
       
        private void Select()
        {
            IList<User> userlist = ud.GetUsers();
            // Assigning ItemsSource replaces what the ListView showed before, so each click
            // reloads the view.
            listView1.ItemsSource = userlist;
        }
    }
}
