/*
 * Flattens an evaluation history into one row per fact and attaches to each row a text snapshot of
 * the facts accumulated before it. BuildEvents creates FactEvent rows in iteration, event and fact
 * order. AddModelStates then walks those rows once, passing a shared StringBuilder to
 * AddModelState for each row. The snapshots depend on that order: the buffer resets when a run of
 * Retract events begins, and it wraps at about 80 characters.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using FourqlParser.Structures;
using System.Linq;
using FourQLInterpreter.Reasoning;
using FourQLInterpreter.WSM;
using FourqlParser.Structures.Print;
using System.Text;
using System.Windows;

namespace FourqlModeler.ViewModels
{

    class HistoryViewModel : BaseViewModel
    {

        private Module _module;
        public Module Module
        {
            get { return _module; }
            set {
                this._module = value;
                RaisePropertyChanged("Module");
            }
        }

        private ObservableCollection<FactEvent> _events;
        public ObservableCollection<FactEvent> Events
        {
            get { return _events; }
            set {
                this._events = value;
                RaisePropertyChanged("Events");
            }
        }


        public static ObservableCollection<FactEvent> BuildEvents(EvaluationHistory history)
        {

            // Events with no facts produce no rows. Each remaining row carries its iteration key,
            // the event and the phase name taken from the event type.
            IEnumerable<FactEvent> events =
                from it in history.Iterations 
                from ev in it.Value
                from fact in ev.Facts.DefaultIfEmpty()
                where fact != null
                select new FactEvent
                {
                    Fact = fact == null ? null : fact.Item1,
                    FactResult = fact == null ? FactResult.NO_CHANGE :  fact.Item2,
                    Event = ev,
                    IterationNumber = it.Key,
                    PhaseName = ev.Type.ToString()
                };

            // The rows must exist before AddModelStates runs, because it sets ModelState on these
            // same objects in their enumeration order.
            var eventCol = new ObservableCollection<FactEvent>(events);
            AddModelStates(eventCol);
                
            return eventCol;
        }

        private static void AddModelStates(ObservableCollection<FactEvent> col)
        {
            var sb = new StringBuilder();
            int factsInLine = 0;
            // The limit works out to 12 * 5 + 20 = 80 characters of fact text per line.
            int factsPerLineLimit = 12 * 5 + 20; //12 is the width of each fact in chars, 5 is the limit of facts per line
            EventType lastEvType = EventType.Retract;
            foreach(var factEv in col)
            {
                // Starting a Retract run after another event type clears the snapshot. Because the
                // start value is Retract, a leading Retract row does not clear it.
                if(lastEvType != factEv.Event.Type && factEv.Event.Type == EventType.Retract)
                {
                    sb.Clear();
                    factsInLine = 0;
                }
                lastEvType = factEv.Event.Type;

                AddModelState(factEv, sb);

                // factsInLine holds the buffer length at the last break, so this measures only the
                // current line. With a break at 0, a fact that brings the length to 84 adds a
                // newline and sets factsInLine to 84.
                if(sb.Length - factsInLine >= factsPerLineLimit)
                {
                    factsInLine = sb.Length;
                    sb.AppendLine();
                }
            }
        }
        private static void AddModelState(FactEvent factEv, StringBuilder sb)
        {
                
            if (factEv.Event.Type != EventType.Retract)
            {
                // The snapshot is taken before this row's fact is appended, so each row shows the
                // state that preceded it. Retract rows keep a null ModelState.
                factEv.ModelState = sb.ToString();
            }

            // Facts from a Retract event are always appended. Other facts are appended only when
            // their result is not NO_CHANGE, and each fact is followed by two spaces.
            if(!factEv.FactResult.Equals(FactResult.NO_CHANGE) || factEv.Event.Type == EventType.Retract) //not show NO_CHANGE facts
                sb.Append(factEv.Fact + "  ");
            

        }
    }

    class EvalEvent : BaseViewModel
    {
        private string _name;
        public string PhaseName
        {
            get { return _name; }
            set
            {
                this._name = value;
                RaisePropertyChanged("PhaseName");
            }
        }

        private int _number;
        public int IterationNumber
        {
            get { return _number; }
            set
            {
                this._number = value;
                RaisePropertyChanged("IterationNumber");
            }
        }

        private EvaluationEvent _event;
        public EvaluationEvent Event
        {
            get { return _event; }
            set
            {
                this._event = value;
                RaisePropertyChanged("Event");
            }
        }
    }

    class FactEvent : EvalEvent
    {
        private Fact _fact;
        public Fact Fact
        {
            get { return _fact; }
            set
            {
                this._fact = value;
                RaisePropertyChanged("Fact");
            }
        }

        private FactResult _result;
        public FactResult FactResult
        {
            get { return _result; }
            set
            {
                this._result = value;
                RaisePropertyChanged("FactResult");
            }
        }

        private string _modelState;
        public string ModelState
        {
            get { return _modelState; }
            set
            {
                this._modelState = value;
                RaisePropertyChanged("ModelState");
            }
        }
    }
}
