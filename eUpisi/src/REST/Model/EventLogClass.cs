/*
 * Plain record of an int Id, a Djelatnik string, a Vrijeme timestamp and an Opis string.
 */
using System;

namespace eUpisi.REST.Model {
    public class EventLogClass {
        public int Id { set; get; }
        public string Djelatnik { set; get; }
        public DateTime Vrijeme { set; get; }
        public string Opis { set; get; }

    }
}
