/*
 * Builds a diagram holding one circle and writes it to XML with a serializer configured from a
 * mapping file. It then attaches migration files and reads an older XML file back. Each shape's
 * color is printed for the built diagram and again for the loaded one. Any exception prints its
 * message chain and ends the run with exit code 1.
 */
using System;
using System.IO;
using System.Linq;
using Talrovel.Core.PinkPersistence;
using Talrovel.Core.PinkPersistence.Migration;
using Talrovel.Core.PinkPersistence.Schema;

using Talrovel.PinkPersistence.Demo.App.Model;


namespace Talrovel.PinkPersistence.Demo.App {
    class Program {
        static int Main( string[] args) {
            try {
                var diagram = new Diagram {
                    Shapes = new IShape[] {
                        new Circle( new Point { X = 1.0, Y = 2.0 }, 5.0),
                    }
                };


                var pinkMap = PinkMap.ReadFromFile( @"..\..\Diagram.pinkmap");           // Test relative path.
                var serializer = new PinkSerializer( pinkMap);
                serializer.Serialize( diagram, "DIAGRAM", "diagram.xml");

                // Migrations are assigned after Serialize and before Deserialize. Because Select
                // is deferred, each file is opened only when the sequence is enumerated.
                serializer.Migrations = Directory.GetFiles( "Migrations", "*.pinkmigration")
                    .Select( filename => { using (var reader = new StreamReader(filename)) return PinkMigrationIO.ReadFrom(reader); });

                ShowShapeColors( diagram);

                var loadDiagram1 = serializer.Deserialize<Diagram>( ".\\TestData\\diagram-0.0.1.xml");     // TEST.
                ShowShapeColors(loadDiagram1);
            }
            catch (Exception x) {
                ReportException( x);
                return 1;
            }

            return 0; // OK
        }


        private static void ShowShapeColors( Diagram diagram) {
            foreach (var shape in diagram.Shapes) {
                Console.WriteLine( "Farbe: " + shape.Color);
            }
        }

        static void ReportException( Exception ex) {
            Console.WriteLine( "\n");
            // Walks from the outer exception inward through InnerException and prints each
            // message.
            for (Exception x = ex; x != null; x = x.InnerException)
                Console.WriteLine( "\n- " + x.Message);
            Console.WriteLine( "\n=======================================================================================");       
        }
    }
}
