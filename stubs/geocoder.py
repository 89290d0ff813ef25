#!/usr/bin/python3
# Stand-in for Google's geocoding web service, which cannot be reached here. It answers
# GET /maps/api/geocode/json?address=...&key=... in the same JSON shape, from a small table of
# towns: a CSV file of lines "town;latitude;longitude". The first town whose name appears in the
# address (case ignored) is the answer; none gives ZERO_RESULTS, no key gives REQUEST_DENIED.
# Usage: /usr/bin/python3 stubs/geocoder.py PORT TOWNS.csv   (listens on 127.0.0.1)
import csv
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs, urlparse

with open(sys.argv[2], encoding="utf-8") as f:
    TOWNS = [(r[0].strip(), float(r[1]), float(r[2])) for r in csv.reader(f, delimiter=";") if len(r) >= 3]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        query = parse_qs(url.query)
        address = query.get("address", [""])[0].lower()
        if url.path != "/maps/api/geocode/json":
            self.send_error(404)
            return
        if not query.get("key", [""])[0]:
            body = {"results": [], "status": "REQUEST_DENIED", "error_message": "You must use an API key."}
        else:
            found = [t for t in TOWNS if t[0].lower() in address]
            body = {"results": [{"formatted_address": t[0], "geometry": {"location": {"lat": t[1], "lng": t[2]}}}
                                for t in found[:1]],
                    "status": "OK" if found else "ZERO_RESULTS"}
        data = json.dumps(body).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=UTF-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
